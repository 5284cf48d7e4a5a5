/*
 * Builds an XML envelope that submits scanned dossier documents and their attachments, then fills
 * in each document's file name and Base64 content. The steps must run in order: Generate_HoSoHN
 * fills the Content tree and serializes the envelope to a file with empty FileName/FileData slots,
 * and Fill_File_Data_XML later reloads that same file and writes the real values into those slots
 * by position. The remaining classes are plain property holders whose nesting gives the envelope's
 * element structure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using vBHXH.Base;
using nhibernateCor.Domain;
using vBHXH.Utils;
using static vBHXH.FrmUserControl.DanhSachToKhai;
using System.IO;
using System.Windows.Forms;

namespace vBHXH.Models.HoSoHN
{
    /// <summary>
    /// Root object handed to GenerateXML.CreatePO, so its property layout determines the
    /// Envelope/Content/... paths that Fill_File_Data_XML queries.
    /// </summary>
    public class Envelope
    {
        public Content Content { get; set; }
        /// <summary>
        /// Set to an empty string before serializing, so the envelope is written with an empty
        /// CKyDTu value.
        /// </summary>
        public string CKyDTu { get; set; }

        public Envelope()
        {
            Content = new Content();
        }

        /// <summary>
        /// Fills every section of Content from the period, dossier info and unit settings, then
        /// serializes this envelope to filePath. It returns the serializer's result, or false if
        /// any step throws, so a null argument or missing lookup data shows up only as false. ky is
        /// not read here.
        /// </summary>
        public bool Generate_HoSoHN(KyKeKhai ky, ThongTinChung ttc, string filePath
            , CommonDVi _commonDvi
            , IList<danhsachhoso> listHoSoHN, IList<hs_attachfile> listDinhKemHN, string tkhn)
        {
            try
            {

                #region Phần Header
                #region IVAN
                // The tax code comes from the unit, while the name is a shared constant.
                IVAN iVAN = new IVAN();
                iVAN.TaxCode = _commonDvi.MaSoThue;
                iVAN.Name = CommonIVAN.SD_IVAN_NAME;
                Content.IVAN = iVAN;
                #endregion
                #region From
                From from = new From();
                // The sender is identified by the tkhn account passed in, paired with the unit's
                // code.
                from.UserName = tkhn;
                from.IdentityCode = _commonDvi.MaDonVi;
                Content.From = from;
                #endregion
                #region To
                To to = new To();                
                // The recipient code is looked up from the unit's managing agency code and is not
                // the raw MaCQQL value.
                to.Scode = CaseClass.Getma_CQBHXHHNByma_co_quan_bhxh(_commonDvi.MaCQQL);
                Content.To = to;
                #endregion
                #endregion

                #region Phần subject
                Subject subject = new Subject();

                // Picks the function code from the dossier type. CVP reuses SD402, the same code
                // as DC, and differs only in its name. A HoSo value that matches no case leaves
                // both FunctionCode and FunctionName unset.
                switch (ttc.HoSo)
                {
                    case MainResource.CAP:
                        subject.FunctionCode = "SD401";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu từ bản chụp";
                        break;
                    case MainResource.DC:
                        subject.FunctionCode = "SD402";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu điều chỉnh từ bản chụp";
                        break;
                    case MainResource.CHINH_HO:
                        subject.FunctionCode = "SD404";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu chỉnh họ từ bản chụp";
                        break;
                    case MainResource.NV:
                        subject.FunctionCode = "SD405";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu người vợ từ bản chụp";
                        break;
                    case MainResource.ND:
                        subject.FunctionCode = "SD406";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu người chồng từ bản chụp";
                        break;
                    case MainResource.QT:
                        subject.FunctionCode = "SD407";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu quyết toán từ bản chụp";
                        break;
                    case MainResource.CVP:
                        subject.FunctionCode = "SD402";
                        subject.FunctionName = "Nhận hồ sơ, tài liệu cắt viện phí từ bản chụp";
                        break;
                }
                Content.Subject = subject;
                #endregion
                #region reference
                Reference reference = new Reference();
                // A new GUID on each call makes every generated envelope carry a distinct message
                // ID, even for the same input.
                reference.MessageID = Guid.NewGuid().ToString();
                // Local time as 14 digits (year, month, day, hour, minute, second), with no
                // separators and no time zone.
                reference.SendDate = DateTime.Now.ToString("yyyyMMddHHmmss");
                reference.Version = CommonIVAN.XML_PHIEN_BAN;
                Content.Reference = reference;
                #endregion
                #region Declaration
                // The DocumentList item order set here decides which FileName/FileData node
                // Fill_File_Data_XML writes into later. That method matches nodes by index, not by
                // code.
                Declaration declaration = new Declaration();
                // If the list is non-empty but no entry is selected or matches a prefix,
                // DocumentList receives no items from this branch. The placeholder below is added
                // only when the list itself is empty.
                if (listHoSoHN.Count > 0)
                {
                    foreach (danhsachhoso hoso in listHoSoHN)
                    {
                        // Entries that are not selected are skipped and add no Item.
                        if (hoso.TrangThaiChon)
                        {
                            // The prefixes are checked in this order and the first match wins. If
                            // one prefix is the start of another, the later branch never runs for
                            // that table. Both D02-TS and TK-02-TS map to D04-HN.
                            if (hoso.BangDuLieu.StartsWith(MainResource.txtd02ts))//D02-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D04-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txttk01ts))//TK-01-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "TK1-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txttk02ts))//TK-02-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D04-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtd01ts1) ||
                                hoso.BangDuLieu.StartsWith(MainResource.txtd01ts2) ||
                                hoso.BangDuLieu.StartsWith(MainResource.txtd01ts))
                            {
                                // Three different table prefixes all map to TK5-HN.
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "TK5-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtd05ts))//D05-Ts
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D11-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtc15ats))//C15-TNTT-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D18-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txt03adscls))//D03A-DS-CLS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D19A-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txt03bds_clth))//D03B-DS-CLTH
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D19B-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtD03TS_TNM))//D03-TS-TNM
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D19C-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtd07ts))//D07-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D28-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                            else if (hoso.BangDuLieu.StartsWith(MainResource.txtd01bts))//D01B-TS
                            {
                                Item itDanhSachTienTrinh = new Item();

                                itDanhSachTienTrinh.DocumentCode = "D29-HN";
                                itDanhSachTienTrinh.DocumentName = hoso.Ten;
                                itDanhSachTienTrinh.FileName = "";
                                itDanhSachTienTrinh.FileData = "";
                                declaration.DocumentList.Add(itDanhSachTienTrinh);
                            }
                        }
                    }
                }
                else
                {
                    // An empty dossier list still gets one all-empty Item, so DocumentList is
                    // never written without items.
                    Item itDeclarationDocument = new Item();
                    itDeclarationDocument.DocumentCode = "";
                    itDeclarationDocument.DocumentName = "";
                    itDeclarationDocument.FileName = "";
                    itDeclarationDocument.FileData = "";
                    declaration.DocumentList.Add(itDeclarationDocument);
                }

                // Each attachment becomes one AttachFile item named from TEN_CT, in list order.
                // Fill_File_Data_XML relies on this same order.
                if (listDinhKemHN.Count > 0)
                {
                    foreach (hs_attachfile hs_attachfile in listDinhKemHN)
                    {
                        Item itDeclarationAttachFile = new Item();
                        itDeclarationAttachFile.AttachName = hs_attachfile.TEN_CT;
                        itDeclarationAttachFile.FileName = "";
                        itDeclarationAttachFile.FileData = "";
                        declaration.AttachFile.Add(itDeclarationAttachFile);
                    }
                }
                else
                {
                    // Same rule as for documents: with no attachments, one empty placeholder Item
                    // is written.
                    Item itDeclarationAttachFile = new Item();
                    itDeclarationAttachFile.AttachName = "";
                    itDeclarationAttachFile.FileName = "";
                    itDeclarationAttachFile.FileData = "";
                    declaration.AttachFile.Add(itDeclarationAttachFile);
                }
                Content.Declaration = declaration;
                #endregion
                CKyDTu = "";
                return GenerateXML.CreatePO<Envelope>(this, filePath);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the file produced by Generate_HoSoHN, putting file names and Base64 file
        /// contents into the document and attachment item nodes by position, and then saves it over
        /// the same path. Any failure returns false: a missing file, malformed XML, an unreadable
        /// source file, or more entries than there are nodes (an index out of range).
        /// </summary>
        public bool Fill_File_Data_XML(string filePath, Dictionary<Guid, FileSign> dictionaryFile,
            IList<hs_attachfile> listDinhKemHN)
        {
            try
            {
                // The file is read fully into memory and parsed from the string, so the original
                // file is not locked while the document is edited.
                string readText = File.ReadAllText(filePath);

                // With whitespace not preserved, indentation from the generated file is dropped
                // when the document is saved back.
                XmlDocument xmlDocument = new XmlDocument { PreserveWhitespace = false };
                xmlDocument.LoadXml(readText);
                
                XmlNodeList emlDocumentFileNameNodeList = xmlDocument.SelectNodes("Envelope/Content/Declaration/DocumentList/Item/FileName");
                // The loop bound treats dictionaryFile as holding the attachment entries in
                // addition to the document entries. Only the first Count minus attachment-count
                // entries are used here. Example: 5 entries and 2 attachments gives i = 0..2.
                // Index 0 is skipped, and entries 1 and 2 go into FileName nodes 0 and 1.
                for (int i = 0; i < dictionaryFile.ToArray().Length - listDinhKemHN.Count; i++)
                {
                    // The first entry in enumeration order never reaches a node. Each later entry
                    // i fills node i-1, which is why the index is shifted by one.
                    if (i > 0)
                        emlDocumentFileNameNodeList[i - 1].InnerText = Path.GetFileName(dictionaryFile.ToArray()[i].Value.PathFile);
                }

                // Uses the same index mapping as the FileName loop, so each node's name and data
                // come from the same dictionary entry.
                XmlNodeList xmlDocumentFileDataNodeList = xmlDocument.SelectNodes("Envelope/Content/Declaration/DocumentList/Item/FileData");
                for (int i = 0; i < dictionaryFile.ToArray().Length - listDinhKemHN.Count; i++)
                {
                    if (i > 0)
                    {
                        // The whole file is loaded into memory and Base64-encoded, which enlarges
                        // its size by about a third inside the XML.
                        byte[] fileByteArray = File.ReadAllBytes(dictionaryFile.ToArray()[i].Value.PathFile);
                        xmlDocumentFileDataNodeList[i - 1].InnerText = Convert.ToBase64String(fileByteArray);
                    }
                }

                // When there are no attachments, the placeholder AttachFile item written by
                // Generate_HoSoHN keeps its empty FileName and FileData.
                if (listDinhKemHN.Count > 0)
                {
                    XmlNodeList xmlDocumentAttachFileNameNodeList = xmlDocument.SelectNodes("Envelope/Content/Declaration/AttachFile/Item/FileName");
                    XmlNodeList xmlDocumentAttachFileDataNodeList = xmlDocument.SelectNodes("Envelope/Content/Declaration/AttachFile/Item/FileData");
                    
                    // Attachment i fills AttachFile item i directly, with no offset, using the
                    // DuongDanKy path for both the name and the bytes.
                    for (int i = 0; i < listDinhKemHN.ToArray().Length; i++)
                    {
                        xmlDocumentAttachFileNameNodeList[i].InnerText = Path.GetFileName(listDinhKemHN.ToArray()[i].DuongDanKy);
                        byte[] fileByteArray = File.ReadAllBytes(listDinhKemHN.ToArray()[i].DuongDanKy);
                        xmlDocumentAttachFileDataNodeList[i].InnerText = Convert.ToBase64String(fileByteArray);
                    }
                }
                // Overwrites the input file in place. Nothing is saved if an earlier step threw.
                xmlDocument.Save(filePath);
                return true;
            }
            catch (Exception)
            {
                // The exception is swallowed, so callers only learn that filling failed, not why.
                return false;
            }
        }
    }

    /// <summary>
    /// The constructor creates every section, so a fresh Content has no null children even before
    /// Generate_HoSoHN assigns its own instances.
    /// </summary>
    public class Content
    {

        public IVAN IVAN { get; set; }

        public From From { get; set; }

        public To To { get; set; }

        public Subject Subject { get; set; }

        public Reference Reference { get; set; }

        public Declaration Declaration { get; set; }

        public Content()
        {
            this.IVAN = new IVAN();
            this.From = new From();
            this.To = new To();
            this.Subject = new Subject();
            this.Reference = new Reference();
            this.Declaration = new Declaration();
        }
    }

    /// <summary>
    /// Identifies the intermediary service through its tax code and display name.
    /// </summary>
    public class IVAN
    {

        public string TaxCode { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Sender block: the account name and the unit's identity code.
    /// </summary>
    public class From
    {

        public string UserName { get; set; }

        public string IdentityCode { get; set; }
    }

    /// <summary>
    /// Recipient block, holding only the agency code looked up in Generate_HoSoHN.
    /// </summary>
    public class To
    {

        public string Scode { get; set; }
    }

    /// <summary>
    /// Function code and name, chosen in Generate_HoSoHN from the dossier type.
    /// </summary>
    public class Subject
    {

        public string FunctionCode { get; set; }

        public string FunctionName { get; set; }
    }

    /// <summary>
    /// Message metadata filled once per generation: unique ID, send timestamp and format version.
    /// </summary>
    public class Reference
    {

        public string MessageID { get; set; }

        /// <summary>
        /// Stored as text in the yyyyMMddHHmmss form, not as a DateTime.
        /// </summary>
        public string SendDate { get; set; }

        public string Version { get; set; }
    }
}
