/*
 * Checks whether an organization's unit code has been replaced on a remote lookup API and, if so,
 * carries the change through in a fixed order. CheckAndApply validates its inputs and asks
 * LookupMapping for a single new code. LookupMapping builds its request from an optional config
 * file and posts it, retrying on a fallback URI. CheckAndApply then records the detection through
 * the history service from the IoC container, pushes the new code to the server, applies it to the
 * local database, and finally patches the in-memory login objects. Each failing step returns a
 * MaDonViMigrationResult with its own status and a sanitized message instead of throwing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using vBHXH.Models;

namespace vBHXH.Service
{
    /// <summary>
    /// Holds no fields and calls only static helpers, so one instance can be reused. Everything it
    /// changes lives in the passed organization, the history service and the static objects on
    /// DangNhap.
    /// </summary>
    public sealed class MaDonViMigrationService
    {
        /// <summary>
        /// The order of steps matters. The detection is saved before the server call, so a failed
        /// server update has a record to mark as failed. The local database is changed only after
        /// the server answers "00". The caller's objects change only after both sides accepted.
        /// Applied is returned only when every step succeeds.
        /// </summary>
        public MaDonViMigrationResult CheckAndApply(vBHXH.Utils.Organization organization,
            string apiBaseUri,
            string httpsFallbackUri,
            string bearerToken)
        {
            // Normalize trims and turns null or whitespace into null, so "  AB1 " is compared
            // later as "AB1". The ternaries keep these lines safe when organization is null.
            string oldCode = Normalize(organization == null ? null : organization.ma_don_vi);
            string organizationId = Normalize(organization == null ? null : organization.to_chuc_id);

            if (organization == null)
            {
                return CreateResult(MaDonViMigrationStatus.InvalidOrConflictingResponse, null, null, "Thông tin đơn vị không hợp lệ.");
            }
            if (string.IsNullOrEmpty(organizationId))
            {
                return CreateResult(MaDonViMigrationStatus.InvalidOrConflictingResponse, oldCode, null, "Không tìm thấy mã đơn vị hệ thống.");
            }
            if (string.IsNullOrEmpty(oldCode))
            {
                return CreateResult(MaDonViMigrationStatus.InvalidOrConflictingResponse, null, null, "Mã đơn vị hiện tại trống.");
            }
            // A blank base URI or token stops here with LookupFailed before any network call.
            // httpsFallbackUri may be blank.
            if (IsBlank(apiBaseUri) || IsBlank(bearerToken))
            {
                return CreateResult(MaDonViMigrationStatus.LookupFailed, oldCode, null, "Cấu hình tra cứu mã đơn vị chưa đầy đủ.");
            }

            LookupOutcome lookup = LookupMapping(organization, oldCode, apiBaseUri, httpsFallbackUri, bearerToken);
            // Every status other than MappingFound is translated by MapLookupStatus. MappingFound
            // never reaches that method, which is why it throws for that case.
            if (lookup.Status != LookupOutcomeStatus.MappingFound)
            {
                return CreateResult(MapLookupStatus(lookup.Status), oldCode, lookup.NewCode, lookup.Message);
            }

            // If saving the detection fails, the method returns before the server is contacted, so
            // the server is never given a code the local history has no record of.
            try
            {
                PersistDetected(organizationId, oldCode, lookup);
            }
            catch (Exception ex)
            {
                LogTechnical("Không thể lưu hồ sơ đổi mã đơn vị.", ex);
                return CreateResult(MaDonViMigrationStatus.LocalApplyFailed, oldCode, lookup.NewCode, "Chỉ tiêu đã đổi mã nhưng chưa lưu được hồ sơ đổi mã. Vui lòng liên hệ hỗ trợ kỹ thuật.");
            }

            ServerUpdateOutcome serverResult = UpdateOrganizationOnServer(organization, oldCode, lookup.NewCode, apiBaseUri, httpsFallbackUri, bearerToken);
            // The ServerUpdateOutcome message is already sanitized. It is both stored on the
            // history record and returned to the caller.
            if (!serverResult.Success)
            {
                MarkFailedSafely(organizationId, oldCode, lookup.NewCode, serverResult.Message);
                return CreateResult(MaDonViMigrationStatus.ServerUpdateFailed, oldCode, lookup.NewCode, serverResult.Message);
            }

            // The server has accepted the new code at this point. If the local update fails, that
            // mismatch is recorded through MarkFailedSafely and reported as LocalApplyFailed.
            try
            {
                ApplyLocally(organizationId, oldCode, lookup.NewCode);
            }
            catch (Exception ex)
            {
                LogTechnical("Không thể cập nhật cơ sở dữ liệu đa năng sau khi máy chủ đã chấp nhận mã mới.", ex);
                MarkFailedSafely(organizationId, oldCode, lookup.NewCode, "Máy chủ đã cập nhật mã đơn vị nhưng phần mềm không thể hoàn tất cập nhật cơ sở dữ liệu.");
                return CreateResult(MaDonViMigrationStatus.LocalApplyFailed, oldCode, lookup.NewCode, "Máy chủ đã cập nhật mã đơn vị nhưng phần mềm không thể hoàn tất cập nhật cơ sở dữ liệu.");
            }

            // This is the only place the caller's organization object and the static login objects
            // are modified.
            UpdateInMemoryState(organization, organizationId, lookup.NewCode);
            return CreateResult(MaDonViMigrationStatus.Applied, oldCode, lookup.NewCode, "Mã đơn vị đã được cập nhật.");
        }

        /// <summary>
        /// Every exception is caught here, including errors from reading the config and from the
        /// HTTP call, and becomes Failed. CheckAndApply therefore never receives an exception from
        /// the lookup. An empty answer from both URIs is also Failed.
        /// </summary>
        private static LookupOutcome LookupMapping(vBHXH.Utils.Organization organization,
            string oldCode,
            string apiBaseUri,
            string httpsFallbackUri,
            string bearerToken)
        {
            try
            {
                LookupRequest request = CreateLookupRequest(organization, oldCode);
                string json = JsonConvert.SerializeObject(request);
                string response = PostJsonWithFallback(apiBaseUri, httpsFallbackUri, BhxhApiPaths.MaDonVi, json, bearerToken);
                if (IsBlank(response))
                {
                    LogTechnical("Không nhận được phản hồi từ API tra cứu mã đơn vị.", null);
                    return LookupOutcome.Failed("Không thể kết nối đến máy chủ tra cứu mã đơn vị.");
                }
                // ParseLookupResponse receives oldCode already normalized and compares it
                // case-insensitively against each item's old code.
                return ParseLookupResponse(response, oldCode);
            }
            catch (Exception ex)
            {
                LogTechnical("Lỗi tra cứu mã đơn vị.", ex);
                return LookupOutcome.Failed("Không thể kiểm tra mã đơn vị lúc này. Vui lòng thử lại sau.");
            }
        }

        /// <summary>
        /// Walks the envelope in this order: Status must be "00", then Result must yield an object,
        /// then LstMaDonViMoi must be an array, then the array's items are matched to oldCode.
        /// Unreadable JSON or a non-"00" status gives Failed. A structurally wrong body gives
        /// Invalid. A valid body with no usable match gives Unchanged.
        /// </summary>
        private static LookupOutcome ParseLookupResponse(string responseContent, string oldCode)
        {
            JObject envelope;
            try
            {
                // A root that is valid JSON but not an object, such as an array, is turned into a
                // JsonSerializationException so it lands in the same catch as malformed text.
                envelope = ParseJsonToken(responseContent) as JObject;
                if (envelope == null)
                {
                    throw new JsonSerializationException("Response root is not an object.");
                }
            }
            catch (JsonException ex)
            {
                LogTechnical("Phản hồi tra cứu mã đơn vị không hợp lệ.", ex);
                return LookupOutcome.Failed("Không thể đọc phản hồi từ máy chủ.");
            }

            // "Status" is tried before "status". A missing or blank status normalizes to null and
            // fails the ordinal "00" check, and SanitizeCode then logs it as "<trống>".
            string status = Normalize(ReadTokenString(GetFirstPropertyValue(envelope, "Status", "status")));
            if (!string.Equals(status, "00", StringComparison.Ordinal))
            {
                LogTechnical("Máy chủ trả về mã trạng thái không thành công: " + SanitizeCode(status), null);
                return LookupOutcome.Failed("Không thể kiểm tra mã đơn vị lúc này. Mã phản hồi: " + FormatCode(status) + ". Vui lòng thử lại sau.");
            }

            JToken resultToken = GetFirstPropertyValue(envelope, "Result", "result");
            // Result may be an object or JSON text holding an object; ParseResultObject handles
            // both.
            JObject result = ParseResultObject(resultToken);
            if (result == null)
            {
                return LookupOutcome.Invalid("Phản hồi tra cứu mã đơn vị không hợp lệ.");
            }

            JToken dataToken = GetFirstPropertyValue(result, "LstMaDonViMoi", "lstMaDonViMoi", "LstMaDonViMOI");
            // A missing list, a null list and a non-array value all count as Invalid, not
            // Unchanged. Only a well-formed array without a usable match means Unchanged.
            if (dataToken == null || dataToken.Type == JTokenType.Null)
            {
                return LookupOutcome.Invalid("Phản hồi tra cứu mã đơn vị không hợp lệ.");
            }
            if (dataToken.Type != JTokenType.Array)
            {
                return LookupOutcome.Invalid("Phản hồi tra cứu mã đơn vị không hợp lệ.");
            }

            List<LookupItem> items;
            try
            {
                // A single non-object entry rejects the whole list rather than being skipped.
                items = ParseLookupItems(dataToken);
            }
            catch (JsonException ex)
            {
                LogTechnical("Danh sách mã đơn vị từ máy chủ không hợp lệ.", ex);
                return LookupOutcome.Invalid("Phản hồi tra cứu mã đơn vị không hợp lệ.");
            }

            // Entries are kept when their trimmed old code equals oldCode ignoring case. Entries
            // whose new code is blank, or equal to oldCode ignoring case, are then dropped.
            // Example with oldCode "AB1": items {" ab1 ", "XY9"} and {"AB1", "ab1"} leave one
            // match, XY9.
            List<LookupItem> matches = items
                .Where(item => item != null && string.Equals(Normalize(item.OldCode), oldCode, StringComparison.OrdinalIgnoreCase))
                .Select(item => new LookupItem
                {
                    OldCode = Normalize(item.OldCode),
                    NewCode = Normalize(item.NewCode),
                    AgencyCode = Normalize(item.AgencyCode),
                    UpdateDate = Normalize(item.UpdateDate)
                })
                .Where(item => !string.IsNullOrEmpty(item.NewCode) && !string.Equals(item.NewCode, oldCode, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (matches.Count == 0)
            {
                return LookupOutcome.Unchanged();
            }

            // The same new code in different cases counts once, but two distinct codes make the
            // answer Invalid. AgencyCode and UpdateDate come from the first match even when later
            // duplicates carry different values.
            List<string> uniqueCodes = matches.Select(item => item.NewCode).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (uniqueCodes.Count > 1)
            {
                return LookupOutcome.Invalid("Máy chủ trả về nhiều mã đơn vị mới cho cùng một mã đơn vị cũ.");
            }

            LookupItem resolved = matches[0];
            return LookupOutcome.Found(resolved.NewCode, resolved.AgencyCode, resolved.UpdateDate);
        }

        /// <summary>
        /// Reads settings from Config\MaDonViLookupConfig.json under the application's startup
        /// folder.
        /// </summary>
        private static LookupRequest CreateLookupRequest(vBHXH.Utils.Organization organization, string currentCode)
        {
            return CreateLookupRequest(organization, currentCode, Path.Combine(Path.Combine(System.Windows.Forms.Application.StartupPath, "Config"), "MaDonViLookupConfig.json"));
        }

        /// <summary>
        /// The defaults cover the 30 days before today through today, as dd/MM/yyyy text.
        /// Configured dates replace either end only when they pass ResolveConfiguredDate.
        /// </summary>
        private static LookupRequest CreateLookupRequest(vBHXH.Utils.Organization organization, string currentCode, string configPath)
        {
            DateTime today = DateTime.Today;
            string defaultFromDate = today.AddDays(-30).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            string defaultToDate = today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            LookupSettings settings = LoadLookupSettings(configPath);
            string fromDate = ResolveConfiguredDate(settings.FromDate, defaultFromDate, "Cấu hình ngày bắt đầu đổi mã đơn vị");
            string toDate = ResolveConfiguredDate(settings.ToDate, defaultToDate, "Cấu hình ngày kết thúc đổi mã đơn vị");
            DateTime fromDateValue = DateTime.ParseExact(fromDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            DateTime toDateValue = DateTime.ParseExact(toDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            // A reversed range resets both ends to the defaults, not only the offending one. For
            // example, a configured FromDate later than today with no ToDate resets both.
            if (fromDateValue > toDateValue)
            {
                LogTechnical("Cấu hình ngày đổi mã đơn vị không hợp lệ: từ ngày lớn hơn đến ngày. Sử dụng giá trị mặc định.", null);
                fromDate = defaultFromDate;
                toDate = defaultToDate;
            }

            // Page number and size default to 1 and 100. UnitCode is the already-normalized
            // current code. The agency and tax codes are trimmed and may be null, in which case
            // they are serialized as JSON null.
            return new LookupRequest
            {
                FromDate = fromDate,
                ToDate = toDate,
                PageNumber = ResolveConfiguredPageValue(settings.PageNumber, 1, "Cấu hình số trang đổi mã đơn vị"),
                PageSize = ResolveConfiguredPageValue(settings.PageSize, 100, "Cấu hình số bản ghi mỗi trang đổi mã đơn vị"),
                UnitCode = currentCode,
                SocialInsuranceAgencyCode = Normalize(organization.province_id),
                TaxCode = Normalize(organization.tax_code)
            };
        }

        /// <summary>
        /// Never throws. A missing file, unreadable file, invalid JSON or a file holding JSON null
        /// all yield empty settings, so every value falls back to its default.
        /// </summary>
        private static LookupSettings LoadLookupSettings(string configPath)
        {
            try
            {
                if (!File.Exists(configPath))
                {
                    LogTechnical("Không tìm thấy cấu hình đổi mã đơn vị.", null);
                    return new LookupSettings();
                }
                LookupSettings settings = JsonConvert.DeserializeObject<LookupSettings>(File.ReadAllText(configPath));
                if (settings == null)
                {
                    LogTechnical("Cấu hình đổi mã đơn vị không hợp lệ.", null);
                    return new LookupSettings();
                }
                return settings;
            }
            catch (Exception ex)
            {
                LogTechnical("Không thể đọc cấu hình đổi mã đơn vị.", ex);
                return new LookupSettings();
            }
        }

        /// <summary>
        /// Only the exact dd/MM/yyyy pattern is accepted. A single-digit day or month fails, is
        /// logged with fieldName, and falls back to the default. A blank value falls back silently.
        /// </summary>
        private static string ResolveConfiguredDate(string configuredValue, string defaultValue, string fieldName)
        {
            string normalized = Normalize(configuredValue);
            if (string.IsNullOrEmpty(normalized))
            {
                return defaultValue;
            }
            DateTime parsed;
            if (!DateTime.TryParseExact(normalized, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed))
            {
                LogTechnical("Giá trị cấu hình không hợp lệ (" + fieldName + "). Sử dụng giá trị mặc định.", null);
                return defaultValue;
            }
            return parsed.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Accepts a JSON integer, or a string holding one, that is greater than zero: 50 and "50"
        /// both give 50. Zero, negatives, "abc", floats such as 2.5 and booleans are logged and
        /// replaced by the default. A missing or null value uses the default without logging.
        /// </summary>
        private static int ResolveConfiguredPageValue(JToken configuredValue, int defaultValue, string fieldName)
        {
            if (configuredValue == null || configuredValue.Type == JTokenType.Null)
            {
                return defaultValue;
            }

            string configuredText = null;
            if (configuredValue.Type == JTokenType.Integer || configuredValue.Type == JTokenType.String)
            {
                JValue configuredJValue = configuredValue as JValue;
                configuredText = configuredJValue == null ? null : Convert.ToString(configuredJValue.Value, CultureInfo.InvariantCulture);
            }

            int parsed;
            if (!string.IsNullOrEmpty(configuredText)
                && int.TryParse(configuredText, NumberStyles.Integer, CultureInfo.InvariantCulture, out parsed)
                && parsed > 0)
            {
                return parsed;
            }

            LogTechnical("Giá trị cấu hình không hợp lệ (" + fieldName + "). Sử dụng giá trị mặc định.", null);
            return defaultValue;
        }

        /// <summary>
        /// Sends the whole organization serialized as JSON, plus MaDonViCu set to the old code and
        /// MaDonVi set to the new one. These two values overwrite any properties of the same name.
        /// Only a root object whose "Status" (capitalized only) is exactly "00" counts as success.
        /// Every exception is caught and reported as Failed.
        /// </summary>
        private static ServerUpdateOutcome UpdateOrganizationOnServer(vBHXH.Utils.Organization organization,
            string oldCode,
            string newCode,
            string apiBaseUri,
            string httpsFallbackUri,
            string bearerToken)
        {
            try
            {
                JObject payload = JObject.FromObject(organization);
                payload["MaDonViCu"] = oldCode;
                payload["MaDonVi"] = newCode;
                // The same primary-then-fallback POST as the lookup, against the UpdateMaDonVi
                // resource.
                string response = PostJsonWithFallback(apiBaseUri, httpsFallbackUri, BhxhApiPaths.UpdateMaDonVi, payload.ToString(Formatting.None), bearerToken);
                if (IsBlank(response))
                {
                    LogTechnical("Không nhận được phản hồi từ API cập nhật mã đơn vị.", null);
                    return ServerUpdateOutcome.Failed("Máy chủ chưa trả phản hồi. Phần mềm sẽ tự kiểm tra lại vào lần đăng nhập sau.");
                }

                JObject result;
                try
                {
                    result = JObject.Parse(response);
                }
                catch (JsonException ex)
                {
                    LogTechnical("Phản hồi cập nhật mã đơn vị không phải JSON hợp lệ.", ex);
                    return ServerUpdateOutcome.Failed("Máy chủ không trả phản hồi hợp lệ. Phần mềm sẽ tự kiểm tra lại vào lần đăng nhập sau.");
                }

                // A missing Status casts to null and fails the check. A Status holding an object
                // or array makes the cast throw, and the outer catch handles it.
                string status = Normalize((string)result["Status"]);
                if (!string.Equals(status, "00", StringComparison.Ordinal))
                {
                    LogTechnical("Máy chủ báo chưa cập nhật được mã đơn vị: " + SanitizeCode(status), null);
                    return ServerUpdateOutcome.Failed("Máy chủ báo chưa cập nhật được mã đơn vị. Phần mềm sẽ tự kiểm tra lại vào lần đăng nhập sau. Mã phản hồi: " + FormatCode(status) + ". Vui lòng thử lại sau.");
                }

                return ServerUpdateOutcome.Succeeded();
            }
            catch (Exception ex)
            {
                LogTechnical("Lỗi cập nhật mã đơn vị lên máy chủ.", ex);
                return ServerUpdateOutcome.Failed("Không thể cập nhật máy chủ lúc này. Phần mềm sẽ tự kiểm tra lại vào lần đăng nhập sau.");
            }
        }

        /// <summary>
        /// The fallback is tried only when the primary answer is blank and the fallback is
        /// non-blank and differs from the primary, ignoring case and surrounding spaces. primaryUri
        /// is known to be non-blank because CheckAndApply checks it first. An empty string means
        /// neither URI answered. Exceptions from the call reach the callers' catch blocks.
        /// </summary>
        private static string PostJsonWithFallback(string primaryUri, string fallbackUri, string resource, string jsonBody, string bearerToken)
        {
            string response = RestSharpAPI.ApiCallWithRestSharp(primaryUri, resource, jsonBody, null, null, RestSharp.Method.POST, bearerToken, true);
            if (!IsBlank(response))
            {
                return response;
            }
            if (IsBlank(fallbackUri) || string.Equals(primaryUri.Trim(), fallbackUri.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return string.Empty;
            }
            return RestSharpAPI.ApiCallWithRestSharp(fallbackUri, resource, jsonBody, null, null, RestSharp.Method.POST, bearerToken, true);
        }

        /// <summary>
        /// The server's update date is parsed leniently, so an unreadable date is stored as null
        /// instead of failing the save.
        /// </summary>
        private static void PersistDetected(string organizationId, string oldCode, LookupOutcome lookup)
        {
            nhibernateCor.IService.Ilichsu_madonviService service = ResolveHistoryService();
            service.SaveDetected(organizationId, oldCode, lookup.NewCode, ParseOptionalDate(lookup.UpdateDate), Normalize(lookup.AgencyCode));
        }

        /// <summary>
        /// The application time is local DateTime.Now.
        /// </summary>
        private static void ApplyLocally(string organizationId, string oldCode, string newCode)
        {
            nhibernateCor.IService.Ilichsu_madonviService service = ResolveHistoryService();
            service.ApplyAndUpdateCompany(organizationId, oldCode, newCode, DateTime.Now);
        }

        /// <summary>
        /// Swallows and logs its own failures so the caller can still return the original failure
        /// result. The error text is flattened to one line and capped at 500 characters.
        /// </summary>
        private static void MarkFailedSafely(string organizationId, string oldCode, string newCode, string error)
        {
            try
            {
                ResolveHistoryService().MarkFailed(organizationId, oldCode, newCode, SanitizeDiagnostic(error));
            }
            catch (Exception ex)
            {
                LogTechnical("Không thể ghi trạng thái lỗi cập nhật mã đơn vị.", ex);
            }
        }

        /// <summary>
        /// Resolved from the IoC container on every call; no instance is cached.
        /// </summary>
        private static nhibernateCor.IService.Ilichsu_madonviService ResolveHistoryService()
        {
            return nhibernateHlp.IoC.Resolve<nhibernateCor.IService.Ilichsu_madonviService>();
        }

        /// <summary>
        /// The passed organization is always updated. The static OrgLogin and ThongTinCongTy are
        /// updated only when present and their id matches organizationId after trimming, ignoring
        /// case.
        /// </summary>
        private static void UpdateInMemoryState(vBHXH.Utils.Organization organization, string organizationId, string newCode)
        {
            organization.ma_don_vi = newCode;
            if (vBHXH.Frm.DangNhap.OrgLogin != null && string.Equals(Normalize(vBHXH.Frm.DangNhap.OrgLogin.to_chuc_id), organizationId, StringComparison.OrdinalIgnoreCase))
            {
                vBHXH.Frm.DangNhap.OrgLogin.ma_don_vi = newCode;
            }
            if (vBHXH.Frm.DangNhap.ThongTinCongTy != null && string.Equals(Normalize(vBHXH.Frm.DangNhap.ThongTinCongTy.ID), organizationId, StringComparison.OrdinalIgnoreCase))
            {
                vBHXH.Frm.DangNhap.ThongTinCongTy.MaDonVi = newCode;
            }
        }

        /// <summary>
        /// Returns an object token as is. Returns a string holding a JSON object parsed into that
        /// object. A string whose JSON content is itself a string is unwrapped exactly one more
        /// level. Null, blank, other token types and malformed text all give null, which the caller
        /// treats as Invalid.
        /// </summary>
        private static JObject ParseResultObject(JToken resultToken)
        {
            if (resultToken == null || resultToken.Type == JTokenType.Null)
            {
                return null;
            }
            if (resultToken.Type == JTokenType.Object)
            {
                return (JObject)resultToken;
            }
            if (resultToken.Type != JTokenType.String)
            {
                return null;
            }

            string rawResult = (string)resultToken;
            if (IsBlank(rawResult))
            {
                return null;
            }

            try
            {
                JToken nested = ParseJsonToken(rawResult);
                if (nested.Type == JTokenType.String)
                {
                    string nestedText = (string)nested;
                    nested = IsBlank(nestedText) ? null : ParseJsonToken(nestedText);
                }
                return nested as JObject;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static JToken ParseJsonToken(string json)
        {
            // DateParseHandling.None keeps date-like values as raw strings, so NgayCapNhat reaches
            // ParseOptionalDate exactly as sent instead of being converted by Json.NET.
            using (StringReader stringReader = new StringReader(json))
            using (JsonTextReader reader = new JsonTextReader(stringReader))
            {
                reader.DateParseHandling = DateParseHandling.None;
                return JToken.ReadFrom(reader);
            }
        }

        /// <summary>
        /// Checks names in the order given and returns the first that is present; the JObject
        /// indexer matches names case-sensitively. A property present with JSON null is returned as
        /// a Null token, so later alternatives are not consulted and readers must check for Null.
        /// </summary>
        private static JToken GetFirstPropertyValue(JObject source, params string[] propertyNames)
        {
            if (source == null || propertyNames == null)
            {
                return null;
            }

            foreach (string propertyName in propertyNames)
            {
                if (string.IsNullOrEmpty(propertyName))
                {
                    continue;
                }
                JToken value = source[propertyName];
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>
        /// Throws JsonSerializationException instead of skipping bad entries; ParseLookupResponse
        /// maps that to Invalid. Each field takes the first of its alternative property names that
        /// is present.
        /// </summary>
        private static List<LookupItem> ParseLookupItems(JToken dataToken)
        {
            JArray items = dataToken as JArray;
            if (items == null)
            {
                throw new JsonSerializationException("Lookup response items are not an array.");
            }

            List<LookupItem> parsed = new List<LookupItem>();
            foreach (JToken token in items)
            {
                JObject itemObject = token as JObject;
                if (itemObject == null)
                {
                    throw new JsonSerializationException("Lookup response item is not an object.");
                }
                parsed.Add(new LookupItem
                {
                    OldCode = ReadTokenString(GetFirstPropertyValue(itemObject, "MaDonViCu", "MaCQBHXHCu", "MaCQBHXHCu")),
                    NewCode = ReadTokenString(GetFirstPropertyValue(itemObject, "MaDonViMoi", "MaCQBHXHMoi", "MaCQBHXHMOI")),
                    AgencyCode = ReadTokenString(GetFirstPropertyValue(itemObject, "MaCoQuanBHXH", "MaCoQuanBhxh", "MaCoQuanBHXHMoi")),
                    UpdateDate = ReadTokenString(GetFirstPropertyValue(itemObject, "NgayCapNhat", "NgayCapNhatMoi", "NgayCapNhatMOI"))
                });
            }
            return parsed;
        }

        /// <summary>
        /// Objects and arrays become compact JSON text. Other values use Json.NET's string
        /// conversion, so 123 becomes "123" and true becomes "True".
        /// </summary>
        private static string ReadTokenString(JToken token)
        {
            if (token == null || token.Type == JTokenType.Null)
            {
                return null;
            }
            if (token.Type == JTokenType.Object || token.Type == JTokenType.Array)
            {
                return token.ToString(Formatting.None);
            }
            return (string)token;
        }

        /// <summary>
        /// Every result message passes through SanitizeDiagnostic, so a blank message becomes null.
        /// </summary>
        private static MaDonViMigrationResult CreateResult(MaDonViMigrationStatus status, string oldCode, string newCode, string message)
        {
            return new MaDonViMigrationResult(status, oldCode, newCode, SanitizeDiagnostic(message));
        }

        private static MaDonViMigrationStatus MapLookupStatus(LookupOutcomeStatus status)
        {
            switch (status)
            {
                case LookupOutcomeStatus.Unchanged:
                    return MaDonViMigrationStatus.Unchanged;
                case LookupOutcomeStatus.Failed:
                    return MaDonViMigrationStatus.LookupFailed;
                case LookupOutcomeStatus.Invalid:
                    return MaDonViMigrationStatus.InvalidOrConflictingResponse;
                case LookupOutcomeStatus.MappingFound:
                    throw new InvalidOperationException("Mapping found is handled before mapping lookup outcome to result status.");
                default:
                    throw new InvalidOperationException("Unexpected lookup outcome status.");
            }
        }

        private static string Normalize(string value)
        {
            return IsBlank(value) ? null : value.Trim();
        }

        /// <summary>
        /// Day-first dd/MM/yyyy forms are tried first, then the invariant culture, then the current culture. An unparsable date
        /// becomes null instead of blocking the record.
        /// </summary>
        private static DateTime? ParseOptionalDate(string value)
        {
            string normalized = Normalize(value);
            if (string.IsNullOrEmpty(normalized))
            {
                return null;
            }
            DateTime parsed;
            // Day-first forms are tried first, with or without a 24-hour time. The later fallback
            // to CurrentCulture means an ambiguous date can parse differently depending on machine
            // settings.
            if (DateTime.TryParseExact(normalized, new[] { "dd/MM/yyyy", "d/M/yyyy", "dd/MM/yyyy HH:mm:ss", "d/M/yyyy H:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
            {
                return parsed;
            }
            if (DateTime.TryParse(normalized, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
            {
                return parsed;
            }
            if (DateTime.TryParse(normalized, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
            {
                return parsed;
            }
            return null;
        }


        /// <summary>
        /// SanitizeCode never returns an empty string, so the result is always bracketed, for
        /// example "[&lt;trống&gt;]" when the code is blank.
        /// </summary>
        private static string FormatCode(string code)
        {
            string sanitized = SanitizeCode(code);
            return string.IsNullOrEmpty(sanitized) ? string.Empty : "[" + sanitized + "]";
        }


        /// <summary>
        /// Keeps only letters, digits, '-' and '_', up to 30 characters. For example, "E 01!"
        /// becomes "E01". A blank input, or one with no kept characters, becomes "&lt;trống&gt;".
        /// </summary>
        private static string SanitizeCode(string code)
        {
            string normalized = Normalize(code);
            if (string.IsNullOrEmpty(normalized))
            {
                return "<trống>";
            }
            char[] safeChars = normalized.Where(character => char.IsLetterOrDigit(character) || character == '-' || character == '_').Take(30).ToArray();
            return safeChars.Length == 0 ? "<trống>" : new string(safeChars);
        }

        /// <summary>
        /// CR and LF each become a space, the text is trimmed and then cut to 500 characters. For
        /// example, "a\r\nb" becomes "a  b". Blank input yields null.
        /// </summary>
        private static string SanitizeDiagnostic(string message)
        {
            if (IsBlank(message))
            {
                return null;
            }
            string singleLine = message.Replace('\r', ' ').Replace('\n', ' ').Trim();
            return singleLine.Length <= 500 ? singleLine : singleLine.Substring(0, 500);
        }

        private static bool IsBlank(string value)
        {
            return value == null || value.Trim().Length == 0;
        }

        private static void LogTechnical(string message, Exception exception)
        {
            // A blank message is replaced by a fixed generic text so the log line is never empty.
            // The exception may be null.
            string sanitizedMessage = SanitizeDiagnostic(message) ?? "Đổi mã đơn vị gặp lỗi kỹ thuật.";
            vBHXH.Utils.log2File.WriteLog(sanitizedMessage, exception);
        }

        /// <summary>
        /// Request body for the lookup API. JsonProperty fixes the wire names, and the dates travel
        /// as dd/MM/yyyy strings.
        /// </summary>
        private sealed class LookupRequest
        {
            [JsonProperty("TuNgay")]
            public string FromDate { get; set; }

            [JsonProperty("DenNgay")]
            public string ToDate { get; set; }

            [JsonProperty("PageNumber")]
            public int PageNumber { get; set; }

            [JsonProperty("PageSize")]
            public int PageSize { get; set; }

            [JsonProperty("MaDonVi")]
            public string UnitCode { get; set; }

            [JsonProperty("MaCoQuanBhxh")]
            public string SocialInsuranceAgencyCode { get; set; }

            [JsonProperty("MaSoThue")]
            public string TaxCode { get; set; }
        }

        /// <summary>
        /// Shape of the optional config file. Page values are JTokens so the file may hold either a
        /// number or a string, which ResolveConfiguredPageValue validates.
        /// </summary>
        private sealed class LookupSettings
        {
            public string FromDate { get; set; }
            public string ToDate { get; set; }
            public JToken PageNumber { get; set; }
            public JToken PageSize { get; set; }
        }

        /// <summary>
        /// Raw strings read from one response entry. ParseLookupResponse builds trimmed copies
        /// while matching.
        /// </summary>
        private sealed class LookupItem
        {
            public string OldCode { get; set; }
            public string NewCode { get; set; }
            public string AgencyCode { get; set; }
            public string UpdateDate { get; set; }
        }

        /// <summary>
        /// The private constructor forces use of the factories. Only Found sets NewCode, AgencyCode
        /// and UpdateDate. Found carries no message, while Unchanged carries a fixed one.
        /// </summary>
        private sealed class LookupOutcome
        {
            public LookupOutcomeStatus Status { get; private set; }
            public string NewCode { get; private set; }
            public string AgencyCode { get; private set; }
            public string UpdateDate { get; private set; }
            public string Message { get; private set; }

            private LookupOutcome() { }
            public static LookupOutcome Unchanged() { return new LookupOutcome { Status = LookupOutcomeStatus.Unchanged, Message = "Đơn vị không có mã bị thay đổi." }; }
            public static LookupOutcome Found(string newCode, string agencyCode, string updateDate) { return new LookupOutcome { Status = LookupOutcomeStatus.MappingFound, NewCode = newCode, AgencyCode = agencyCode, UpdateDate = updateDate }; }
            public static LookupOutcome Failed(string message) { return new LookupOutcome { Status = LookupOutcomeStatus.Failed, Message = message }; }
            public static LookupOutcome Invalid(string message) { return new LookupOutcome { Status = LookupOutcomeStatus.Invalid, Message = message }; }
        }

        private enum LookupOutcomeStatus
        {
            Unchanged,
            MappingFound,
            Failed,
            Invalid
        }

        /// <summary>
        /// Failed sanitizes its message when created. Succeeded leaves Message null because
        /// CheckAndApply reads Message only on failure.
        /// </summary>
        private sealed class ServerUpdateOutcome
        {
            public bool Success { get; private set; }
            public string Message { get; private set; }

            public static ServerUpdateOutcome Succeeded() { return new ServerUpdateOutcome { Success = true }; }
            public static ServerUpdateOutcome Failed(string message) { return new ServerUpdateOutcome { Success = false, Message = SanitizeDiagnostic(message) }; }
        }
    }
}
