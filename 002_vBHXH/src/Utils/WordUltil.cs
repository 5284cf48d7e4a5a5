using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace vBHXH.Utils
{
    /// <summary>
    /// DOCX exports from the Word templates (TemplateWord), and the by-name property read the
    /// Excel exporters share. Each Write_DOCX* copies the template to the target file, fills the
    /// template's MERGEFIELD fields with the property of the same name (case-insensitive) and
    /// returns the written path; the callers show or sign that file.
    /// The template files themselves are not in the repository, and how the product's templates
    /// mark their fields is not known: MERGEFIELD names are this project's convention.
    /// </summary>
    public static class WordUltil
    {
        private static readonly Regex MergeField = new Regex(@"MERGEFIELD\s+""?([^\s""\\]+)", RegexOptions.IgnoreCase);

        /// <summary>The value of the public property (or field) called name on source; null when source is null or has no such member.</summary>
        public static object ReflectPropertyValue(object source, string name)
        {
            if (source == null || string.IsNullOrEmpty(name)) return null;
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            var type = source.GetType();
            var prop = type.GetProperty(name, flags);
            if (prop != null && prop.GetIndexParameters().Length == 0) return prop.GetValue(source, null);
            var field = type.GetField(name, flags);
            return field?.GetValue(source);
        }

        /// <summary>One record into the template.</summary>
        public static string Write_DOCX<T>(string fileName, TemplateWord template, T data)
        {
            return Write(fileName, template, new object[] { data });
        }

        /// <summary>Several TK01 declarations into one document: the template's body once per record, a page break between.</summary>
        public static string Write_DOCX_TK1_595<T>(string fileName, TemplateWord template, IEnumerable<T> data)
        {
            return Write(fileName, template, (data ?? Enumerable.Empty<T>()).Cast<object>().ToList());
        }

        /// <summary>Form 16/HSB (template HSB_207).</summary>
        public static string Write_DOCX_HSG_16HSB<T>(string fileName, TemplateWord template, T data)
        {
            return Write_DOCX(fileName, template, data);
        }

        /// <summary>Hand-over record 01/BB (template BB_01_623).</summary>
        public static string Write_DOCX_HSG_01BBGNS<T>(string fileName, TemplateWord template, T data)
        {
            return Write_DOCX(fileName, template, data);
        }

        /// <summary>A bare name (the exports' GetNameFileExport) goes to a folder of its own under xmlData, as the XML exports', with the .docx extension that signing sorts by.</summary>
        private static string Write(string fileName, TemplateWord template, IList<object> records)
        {
            if (!Path.IsPathRooted(fileName))
                fileName = Path.Combine(Application.StartupPath, "xmlData", DateTime.Now.ToString("yyyyMMddHHmmss"), fileName);
            if (!fileName.EndsWith(".docx", StringComparison.OrdinalIgnoreCase))
                fileName += ".docx";
            CopyTemplate(template, fileName);
            using (var doc = WordprocessingDocument.Open(fileName, true))
            {
                var body = doc.MainDocumentPart.Document.Body;
                var sectPr = body.Elements<SectionProperties>().LastOrDefault();
                var blocks = body.ChildElements.Where(e => !(e is SectionProperties)).Select(e => e.CloneNode(true)).ToList();
                foreach (var e in body.ChildElements.Where(e => !(e is SectionProperties)).ToList()) e.Remove();
                for (int i = 0; i < records.Count; i++)
                {
                    if (i > 0) body.InsertBefore(new Paragraph(new Run(new Break { Type = BreakValues.Page })), sectPr);
                    foreach (var block in blocks)
                    {
                        var copy = block.CloneNode(true);
                        Fill(copy, records[i]);
                        if (sectPr != null) body.InsertBefore(copy, sectPr); else body.AppendChild(copy);
                    }
                }
                doc.MainDocumentPart.Document.Save();
            }
            return fileName;
        }

        /// <summary>Replaces each simple and complex MERGEFIELD under root with the record's value as text.</summary>
        private static void Fill(OpenXmlElement root, object record)
        {
            foreach (var fld in root.Descendants<SimpleField>().ToList())
            {
                var m = MergeField.Match(fld.Instruction?.Value ?? "");
                if (!m.Success) continue;
                var run = new Run(new Text(ValueText(record, m.Groups[1].Value)) { Space = SpaceProcessingModeValues.Preserve });
                var props = fld.Descendants<RunProperties>().FirstOrDefault();
                if (props != null) run.PrependChild(props.CloneNode(true));
                fld.InsertBeforeSelf(run);
                fld.Remove();
            }
            foreach (var code in root.Descendants<FieldCode>().ToList())
            {
                var m = MergeField.Match(code.Text ?? "");
                if (!m.Success) continue;
                var codeRun = code.Parent as Run;
                if (codeRun == null) continue;
                // begin … code … separate … result … end: the result runs get the value, the rest goes.
                var runs = new List<Run>();
                var begin = codeRun.ElementsBefore().OfType<Run>().LastOrDefault(r => r.Descendants<FieldChar>().Any(c => c.FieldCharType == FieldCharValues.Begin));
                if (begin != null) runs.Add(begin);
                runs.Add(codeRun);
                Run result = null;
                foreach (var r in codeRun.ElementsAfter().OfType<Run>())
                {
                    runs.Add(r);
                    if (r.Descendants<FieldChar>().Any(c => c.FieldCharType == FieldCharValues.End)) break;
                    if (result == null && r.Descendants<Text>().Any()) result = r;
                }
                var value = new Run(new Text(ValueText(record, m.Groups[1].Value)) { Space = SpaceProcessingModeValues.Preserve });
                var props = (result ?? codeRun).RunProperties;
                if (props != null) value.PrependChild(props.CloneNode(true));
                runs[0].InsertBeforeSelf(value);
                foreach (var r in runs) r.Remove();
            }
        }

        private static string ValueText(object record, string name)
        {
            var value = ReflectPropertyValue(record, name);
            if (value == null) return "";
            if (value is DateTime d) return d.ToString("dd/MM/yyyy");
            if (value is IEnumerable && !(value is string)) return string.Join(", ", ((IEnumerable)value).Cast<object>());
            return value.ToString();
        }

        /// <summary>Writes the template to target: the embedded resource first, else Template\&lt;name&gt;.docx by the program.</summary>
        private static void CopyTemplate(TemplateWord template, string target)
        {
            var name = template.ToString();
            var dir = Path.GetDirectoryName(Path.GetFullPath(target));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            using (var res = Assembly.GetExecutingAssembly().GetManifestResourceStream("vBHXH.Template." + name + ".docx"))
            {
                if (res != null)
                {
                    using (var outFile = File.Create(target)) res.CopyTo(outFile);
                    return;
                }
            }
            var file = Path.Combine(Application.StartupPath, "Template", name + ".docx");
            if (!File.Exists(file)) throw new FileNotFoundException("Word template " + name + " not found", file);
            File.Copy(file, target, true);
        }
    }
}
