/*
 * Validates form input. A caller fills InputParam items with a value and an InputType, calls
 * ValData, then reads OutPut and Errors. ValData trims each value, turns null into an empty string
 * and asks Check for a message; a null message means the value passes. The rules sit in one switch
 * where many InputType names share a case. Most format rules accept an empty value and leave
 * emptiness to the required types. The two regexes are built once and shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace qualaza
{
    /// <summary>One value to check and the rule it must follow.</summary>
    public class InputParam
    {
        /// <summary>
        /// Null is allowed here; ValData checks it as an empty string.
        /// </summary>
        public string Input { get; set; }
        public InputType InputType { get; set; }
    }

    /// <summary>The result for one InputParam: Result is false when the value breaks its rule.</summary>
    public class OutputParam
    {
        /// <summary>
        /// True exactly when Check returned no message; MsgError is then an empty string, not null.
        /// </summary>
        public bool Result { get; set; }
        public string MsgError { get; set; }
    }

    /// <summary>
    /// Checks a list of inputs against their InputType. OutPut holds one result per input, in
    /// the same order; Errors holds the messages of the inputs that failed.
    /// </summary>
    public class ValidateData
    {
        private static readonly Regex EmailRule = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        /// <summary>
        /// Matches only the ASCII digits 0-9, so other Unicode digits fail MaSoBHXH.
        /// </summary>
        private static readonly Regex DigitsRule = new Regex(@"^[0-9]+$");

        public ValidateData()
        {
            OutPut = new List<OutputParam>();
            Errors = new List<string>();
        }

        public List<OutputParam> OutPut { get; private set; }

        public List<string> Errors { get; private set; }

        public void ValData(IList<InputParam> inputs)
        {
            // Results are cleared on each call, so only the last call's results remain in the same
            // list objects.
            OutPut.Clear();
            Errors.Clear();
            foreach (var input in inputs)
            {
                // Trimming means "  12 " is checked as "12", and a value of only spaces counts as
                // empty and fails a required type.
                var message = Check(input.Input == null ? string.Empty : input.Input.Trim(), input.InputType);
                OutPut.Add(new OutputParam { Result = message == null, MsgError = message ?? string.Empty });
                if (message != null)
                    Errors.Add(message);
            }
        }

        /// <summary>Null when the value follows the rule, otherwise the message to show.</summary>
        private static string Check(string value, InputType type)
        {
            var empty = value.Length == 0;
            switch (type)
            {
                case InputType.Required:
                case InputType.RequireInput:
                case InputType.Mandatory:
                case InputType.NotEmpty:
                case InputType.NotNull:
                case InputType.NotNone:
                case InputType.TextWriteRequired:
                case InputType.UltraGridTextboxRowNotNull:
                case InputType.Empty:
                case InputType.EmptyValue:
                case InputType.EmtyText:
                case InputType.Blank:
                case InputType.Text:
                    return empty ? "Không được để trống." : null;
                case InputType.ChonGiaTri:
                case InputType.Combox:
                case InputType.ComboBox:
                case InputType.Combobox:
                case InputType.IsCombo:
                    return empty ? "Chưa chọn giá trị." : null;
                case InputType.Required_KhongChoPhepDacBiet:
                    if (empty) return "Không được để trống.";
                    // Letters, digits and whitespace only; a hyphen or a dot fails, while
                    // Vietnamese accented letters pass as letters.
                    return value.Any(c => !char.IsLetterOrDigit(c) && !char.IsWhiteSpace(c)) ? "Không được nhập ký tự đặc biệt." : null;
                case InputType.Number:
                case InputType.Numeric:
                case InputType.Num:
                case InputType.Integer:
                case InputType.Zero:
                    decimal number;
                    // Tries the invariant culture first, then the machine's culture.
                    // NumberStyles.Number allows a sign, thousands separators and a decimal point
                    // but no exponent, so "1,234.5" passes and "1e5" fails. Integer and Zero share
                    // this case, so they accept fractions too.
                    return empty || decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number)
                                 || decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number)
                        ? null : "Phải nhập số.";
                case InputType.DateRequire:
                    if (empty) return "Chưa nhập ngày.";
                    // Unlike Date, an empty value fails here, with its own message.
                    return IsDate(value) ? null : "Ngày không hợp lệ (dd/MM/yyyy).";
                case InputType.Date:
                case InputType.IsDate:
                case InputType.Day:
                    return empty || IsDate(value) ? null : "Ngày không hợp lệ (dd/MM/yyyy).";
                case InputType.Email:
                case InputType.LaEmail:
                    return empty || EmailRule.IsMatch(value) ? null : "Địa chỉ email không hợp lệ.";
                case InputType.TenNguoi:
                case InputType.HoTen:
                case InputType.TEN:
                    // Digits or punctuation in a name fail; accented letters pass.
                    return empty || value.All(c => char.IsLetter(c) || char.IsWhiteSpace(c)) ? null : "Họ tên chỉ gồm chữ cái và dấu cách.";
                case InputType.TextAndNumber:
                    // char.IsLetterOrDigit counts Vietnamese letters, so "Hà Nội" fails only
                    // because of the space.
                    return empty || value.All(char.IsLetterOrDigit) ? null : "Chỉ được nhập chữ và số.";
                case InputType.NON_VNI:
                    return empty || !HasDiacritics(value) ? null : "Không được nhập tiếng Việt có dấu.";
                case InputType.MaSoBHXH:
                    // "0123456789" passes; nine digits, or ten with a space inside, fail.
                    return empty || (value.Length == 10 && DigitsRule.IsMatch(value)) ? null : "Mã số BHXH phải gồm 10 chữ số.";
                default:
                    // Every type not listed above, such as None or TEXT, accepts any value.
                    return null;
            }
        }

        private static bool IsDate(string value)
        {
            DateTime date;
            // Accepts 05/03/2020 and 5/3/2020 with a four-digit year and no time part. An
            // impossible day such as 31/02/2020 fails.
            return DateTime.TryParseExact(value, new[] { "dd/MM/yyyy", "d/M/yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }

        private static bool HasDiacritics(string value)
        {
            // FormD splits an accented letter into its base letter and combining marks, so "ê"
            // yields 'e' and a NonSpacingMark. The letter đ has no decomposition, so it is tested
            // by itself.
            foreach (var c in value.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark || c == 'đ' || c == 'Đ')
                    return true;
            }
            // Plain ASCII text ends here.
            return false;
        }
    }
}
