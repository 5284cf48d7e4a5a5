/*
 * Tests WordUltil helpers. ReflectPropertyValue reads a property by a case-insensitive name and
 * gives null for an unknown name or a null object. Write_DOCX_TK1_595 repeats a Word template body
 * once per record and replaces its merge fields. Fill_Data turns yes/no answers into bool columns.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using vBHXH.Utils;
using Xunit;

namespace vBHXH.Tests.Utils
{
    public class WordUltilTests
    {
        /// <summary>
        /// Rec's property names are the merge field names used in the template.
        /// </summary>
        public class Rec { public string HoTen { get; set; } public int Tuoi { get; set; } }

        [Fact]
        public void ReflectPropertyValue_reads_by_name_ignoring_case()
        {
            var r = new Rec { HoTen = "An", Tuoi = 30 };
            Assert.Equal("An", WordUltil.ReflectPropertyValue(r, "hoten"));
            Assert.Equal(30, WordUltil.ReflectPropertyValue(r, "Tuoi"));
            Assert.Null(WordUltil.ReflectPropertyValue(r, "KhongCo"));
            Assert.Null(WordUltil.ReflectPropertyValue(null, "HoTen"));
        }

        [Fact]
        public void Write_DOCX_TK1_595_repeats_the_body_per_record_and_fills_mergefields()
        {
            // The template is created under the startup path with the file name that
            // Write_DOCX_TK1_595 opens for TemplateWord.TK01_TS_QD505. The assertions depend on
            // that name.
            var dir = Path.Combine(Application.StartupPath, "Template");
            Directory.CreateDirectory(dir);
            var template = Path.Combine(dir, "TK01_TS_QD505.docx");
            var output = Path.Combine(Path.GetTempPath(), "wordultil-test.docx");
            try
            {
                using (var doc = WordprocessingDocument.Create(template, WordprocessingDocumentType.Document))
                {
                    // The template uses both field forms: a SimpleField with an Instruction, and a
                    // complex field of Begin, FieldCode, Separate, Text and End. Both forms must
                    // be replaced.
                    doc.AddMainDocumentPart().Document = new Document(new Body(
                        new Paragraph(new Run(new Text("Họ tên: ")), new SimpleField(new Run(new Text("«HoTen»"))) { Instruction = " MERGEFIELD HoTen " }),
                        new Paragraph(
                            new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }),
                            new Run(new FieldCode(" MERGEFIELD Tuoi \\* MERGEFORMAT ")),
                            new Run(new FieldChar { FieldCharType = FieldCharValues.Separate }),
                            new Run(new Text("«Tuoi»")),
                            new Run(new FieldChar { FieldCharType = FieldCharValues.End })),
                        new SectionProperties()));
                }
                var written = WordUltil.Write_DOCX_TK1_595(output, TemplateWord.TK01_TS_QD505,
                    new List<Rec> { new Rec { HoTen = "An", Tuoi = 30 }, new Rec { HoTen = "Bình", Tuoi = 41 } });
                Assert.Equal(output, written);
                using (var doc = WordprocessingDocument.Open(output, false))
                {
                    var body = doc.MainDocumentPart.Document.Body;
                    var text = string.Join("|", body.Elements<Paragraph>().Select(p => p.InnerText));
                    // Each record yields its two paragraphs, with an empty paragraph between the
                    // copies: "Họ tên: An|30||Họ tên: Bình|41".
                    Assert.Equal("Họ tên: An|30||Họ tên: Bình|41", text);
                    Assert.Empty(body.Descendants<SimpleField>());
                    // Field markup of either form must be gone, leaving plain text.
                    Assert.Empty(body.Descendants<FieldCode>());
                    // SectionProperties stays once, at the end, and is not copied per record.
                    Assert.IsType<SectionProperties>(body.LastChild);
                }
            }
            finally
            {
                // The finally block deletes both files even when an assertion fails.
                File.Delete(template);
                File.Delete(output);
            }
        }

        public class Answers { public string Chon { get; set; } public string Khac { get; set; } }

        [Fact]
        public void Fill_Data_stores_a_yes_answer_in_a_bool_column_as_true()
        {
            var table = new System.Data.DataTable();
            table.Columns.Add("Chon", typeof(bool));
            table.Columns.Add("Khac", typeof(bool));
            // The dictionary maps column names to property names. "Có" becomes true and "Không"
            // becomes false.
            var row = table.NewRow().Fill_Data(new Answers { Chon = "Có", Khac = "Không" }, new Dictionary<string, string> { { "Chon", "Chon" }, { "Khac", "Khac" } });
            Assert.Equal(true, row["Chon"]);
            Assert.Equal(false, row["Khac"]);
        }
    }
}
