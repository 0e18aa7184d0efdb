// Part of the VintaSoft Imaging stand-in (see Vintasoft.cs): the compressor's clean-up of a PDF's
// object tree through PDFsharp.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using PdfStandIn;
using PdfSharp.Pdf.Advanced;
using Sharp = PdfSharp.Pdf;

namespace Vintasoft.Imaging.Pdf.Tree
{
    internal static class PdfTreeCleaner
    {
        private static readonly string[] ResourceKinds = { "/XObject", "/Font", "/ExtGState", "/ColorSpace", "/Pattern", "/Shading", "/Properties" };

        /// <summary>Removes outline items that lead nowhere or to a page the document lacks, with their children.</summary>
        public static void RemoveInvalidBookmarks(Sharp.PdfDocument document)
        {
            Sharp.PdfDictionary outlines = document.Internals.Catalog.Elements.GetDictionary("/Outlines");
            if (outlines != null)
            {
                HashSet<Sharp.PdfDictionary> pages = new HashSet<Sharp.PdfDictionary>(document.Pages.Cast<Sharp.PdfPage>());
                CleanOutlineLevel(outlines, pages);
            }
        }

        private static void CleanOutlineLevel(Sharp.PdfDictionary parent, HashSet<Sharp.PdfDictionary> pages)
        {
            List<Sharp.PdfDictionary> kept = new List<Sharp.PdfDictionary>();
            HashSet<Sharp.PdfDictionary> seen = new HashSet<Sharp.PdfDictionary>();
            for (Sharp.PdfDictionary item = parent.Elements.GetDictionary("/First"); item != null && seen.Add(item); item = item.Elements.GetDictionary("/Next"))
            {
                if (IsValidTarget(item, pages))
                {
                    kept.Add(item);
                }
            }
            for (int i = 0; i < kept.Count; i++)
            {
                Sharp.PdfDictionary item = kept[i];
                Link(item, "/Prev", i > 0 ? kept[i - 1] : null);
                Link(item, "/Next", i < kept.Count - 1 ? kept[i + 1] : null);
                CleanOutlineLevel(item, pages);
            }
            Link(parent, "/First", kept.FirstOrDefault());
            Link(parent, "/Last", kept.LastOrDefault());
            if (kept.Count == 0)
            {
                parent.Elements.Remove("/Count");
            }
            else if (parent.Elements.ContainsKey("/Count"))
            {
                int sign = parent.Elements.GetInteger("/Count") < 0 ? -1 : 1;
                parent.Elements.SetInteger("/Count", sign * kept.Count);
            }
        }

        private static void Link(Sharp.PdfDictionary item, string key, Sharp.PdfDictionary target)
        {
            if (target == null)
            {
                item.Elements.Remove(key);
            }
            else
            {
                item.Elements.SetReference(key, target);
            }
        }

        /// <summary>An item leads somewhere when it has an action other than GoTo, or a destination on one of the pages (or a named one).</summary>
        private static bool IsValidTarget(Sharp.PdfDictionary item, HashSet<Sharp.PdfDictionary> pages)
        {
            Sharp.PdfItem destination = PdfTools.Item(item, "/Dest");
            Sharp.PdfDictionary action = item.Elements.GetDictionary("/A");
            if (destination == null && action != null)
            {
                if (action.Elements.GetName("/S") != "/GoTo")
                {
                    return true;
                }
                destination = PdfTools.Item(action, "/D");
            }
            if (destination == null)
            {
                return false;
            }
            Sharp.PdfArray array = destination as Sharp.PdfArray;
            if (array == null)
            {
                return true;
            }
            if (array.Elements.Count == 0)
            {
                return false;
            }
            PdfReference page = array.Elements[0] as PdfReference;
            return page == null || pages.Contains(page.Value as Sharp.PdfDictionary);
        }

        /// <summary>Removes the named destinations that no link or outline item names.</summary>
        public static void RemoveUnusedNames(Sharp.PdfDocument document)
        {
            HashSet<string> used = new HashSet<string>();
            foreach (Sharp.PdfDictionary dictionary in document.Internals.GetAllObjects().OfType<Sharp.PdfDictionary>())
            {
                foreach (Sharp.PdfItem target in new[] { PdfTools.Item(dictionary, "/Dest"), PdfTools.Item(dictionary, "/D") })
                {
                    if (target is Sharp.PdfString || target is Sharp.PdfName)
                    {
                        used.Add(Key(target));
                    }
                }
            }
            Sharp.PdfDictionary catalog = document.Internals.Catalog;
            Sharp.PdfDictionary names = catalog.Elements.GetDictionary("/Names");
            Sharp.PdfDictionary tree = names != null ? names.Elements.GetDictionary("/Dests") : null;
            if (tree != null)
            {
                CleanNameTree(tree, used);
            }
            Sharp.PdfDictionary dests = catalog.Elements.GetDictionary("/Dests");
            if (dests != null)
            {
                foreach (string key in dests.Elements.Keys.ToList().Where(k => !used.Contains(k.TrimStart('/'))))
                {
                    dests.Elements.Remove(key);
                }
            }
        }

        private static void CleanNameTree(Sharp.PdfDictionary node, HashSet<string> used)
        {
            Sharp.PdfArray pairs = node.Elements.GetArray("/Names");
            if (pairs != null)
            {
                for (int i = pairs.Elements.Count - 2; i >= 0; i -= 2)
                {
                    if (!used.Contains(Key(pairs.Elements[i])))
                    {
                        pairs.Elements.RemoveAt(i + 1);
                        pairs.Elements.RemoveAt(i);
                    }
                }
            }
            Sharp.PdfArray kids = node.Elements.GetArray("/Kids");
            if (kids != null)
            {
                for (int i = 0; i < kids.Elements.Count; i++)
                {
                    Sharp.PdfDictionary kid = kids.Elements.GetDictionary(i);
                    if (kid != null)
                    {
                        CleanNameTree(kid, used);
                    }
                }
            }
        }

        private static string Key(Sharp.PdfItem item)
        {
            Sharp.PdfString text = item as Sharp.PdfString;
            return text != null ? text.Value : item.ToString().TrimStart('/');
        }

        /// <summary>
        /// Removes from the pages' resources the entries that no content stream of the pages
        /// sharing them names. Pages whose content can't be read keep all their resources.
        /// </summary>
        public static void RemoveUnusedNamedResources(Sharp.PdfDocument document)
        {
            Dictionary<Sharp.PdfDictionary, HashSet<string>> usedByResources = new Dictionary<Sharp.PdfDictionary, HashSet<string>>();
            HashSet<Sharp.PdfDictionary> unreadable = new HashSet<Sharp.PdfDictionary>();
            foreach (Sharp.PdfPage page in document.Pages)
            {
                Sharp.PdfDictionary resources = page.Elements.GetDictionary("/Resources");
                if (resources == null)
                {
                    continue;
                }
                HashSet<string> used;
                if (!usedByResources.TryGetValue(resources, out used))
                {
                    used = new HashSet<string>();
                    usedByResources[resources] = used;
                }
                string content = ContentText(page);
                if (content == null)
                {
                    unreadable.Add(resources);
                    continue;
                }
                foreach (Match match in Regex.Matches(content, @"/([^\s/\[\]()<>{}%]+)"))
                {
                    used.Add("/" + match.Groups[1].Value);
                }
            }
            foreach (KeyValuePair<Sharp.PdfDictionary, HashSet<string>> entry in usedByResources.Where(e => !unreadable.Contains(e.Key)))
            {
                foreach (string kind in ResourceKinds)
                {
                    Sharp.PdfDictionary named = entry.Key.Elements.GetDictionary(kind);
                    if (named == null)
                    {
                        continue;
                    }
                    foreach (string name in named.Elements.Keys.ToList().Where(n => !entry.Value.Contains(n)))
                    {
                        named.Elements.Remove(name);
                    }
                }
            }
        }

        /// <summary>The page's decoded content streams as text, or null when one can't be decoded.</summary>
        private static string ContentText(Sharp.PdfPage page)
        {
            StringBuilder text = new StringBuilder();
            foreach (Sharp.PdfDictionary stream in ContentStreams(page))
            {
                string filter = PdfTools.SingleFilter(stream);
                byte[] bytes = filter == "" ? stream.Stream.Value : filter == "/FlateDecode" ? stream.Stream.UnfilteredValue : null;
                if (bytes == null)
                {
                    return null;
                }
                text.Append(Encoding.GetEncoding("ISO-8859-1").GetString(bytes)).Append('\n');
            }
            return text.ToString();
        }

        internal static List<Sharp.PdfDictionary> ContentStreams(Sharp.PdfPage page)
        {
            Sharp.PdfItem contents = PdfTools.Item(page, "/Contents");
            List<Sharp.PdfDictionary> streams = new List<Sharp.PdfDictionary>();
            Sharp.PdfArray array = contents as Sharp.PdfArray;
            if (array != null)
            {
                for (int i = 0; i < array.Elements.Count; i++)
                {
                    Sharp.PdfDictionary stream = array.Elements.GetDictionary(i);
                    if (stream != null && stream.Stream != null)
                    {
                        streams.Add(stream);
                    }
                }
            }
            else if (contents is Sharp.PdfDictionary && ((Sharp.PdfDictionary)contents).Stream != null)
            {
                streams.Add((Sharp.PdfDictionary)contents);
            }
            return streams;
        }

        /// <summary>Points every reference to a stream that duplicates an earlier one at the earlier one.</summary>
        public static void RemoveDuplicateResources(Sharp.PdfDocument document)
        {
            Dictionary<string, Sharp.PdfDictionary> first = new Dictionary<string, Sharp.PdfDictionary>();
            Dictionary<Sharp.PdfDictionary, Sharp.PdfDictionary> replace = new Dictionary<Sharp.PdfDictionary, Sharp.PdfDictionary>();
            using (SHA256 sha = SHA256.Create())
            {
                foreach (Sharp.PdfDictionary stream in PdfTools.Streams(document).Where(s => s.IsIndirect))
                {
                    string elements = string.Join(" ", stream.Elements.Keys.Where(k => k != "/Length").OrderBy(k => k, StringComparer.Ordinal)
                        .Select(k => k + "=" + stream.Elements[k]));
                    string key = elements + "|" + Convert.ToBase64String(sha.ComputeHash(stream.Stream.Value));
                    Sharp.PdfDictionary original;
                    if (first.TryGetValue(key, out original))
                    {
                        replace[stream] = original;
                    }
                    else
                    {
                        first[key] = stream;
                    }
                }
            }
            if (replace.Count == 0)
            {
                return;
            }
            foreach (Sharp.PdfObject item in document.Internals.GetAllObjects())
            {
                Redirect(item, replace);
            }
        }

        private static void Redirect(Sharp.PdfItem item, Dictionary<Sharp.PdfDictionary, Sharp.PdfDictionary> replace)
        {
            Sharp.PdfDictionary dictionary = item as Sharp.PdfDictionary;
            if (dictionary != null)
            {
                foreach (string key in dictionary.Elements.Keys.ToList())
                {
                    Sharp.PdfItem value = dictionary.Elements[key];
                    Sharp.PdfDictionary target = Target(value, replace);
                    if (target != null)
                    {
                        dictionary.Elements.SetReference(key, target);
                    }
                    else if (!(value is PdfReference))
                    {
                        Redirect(value, replace);
                    }
                }
                return;
            }
            Sharp.PdfArray array = item as Sharp.PdfArray;
            if (array != null)
            {
                for (int i = 0; i < array.Elements.Count; i++)
                {
                    Sharp.PdfDictionary target = Target(array.Elements[i], replace);
                    if (target != null)
                    {
                        array.Elements[i] = target.Reference;
                    }
                    else if (!(array.Elements[i] is PdfReference))
                    {
                        Redirect(array.Elements[i], replace);
                    }
                }
            }
        }

        private static Sharp.PdfDictionary Target(Sharp.PdfItem value, Dictionary<Sharp.PdfDictionary, Sharp.PdfDictionary> replace)
        {
            PdfReference reference = value as PdfReference;
            Sharp.PdfDictionary referenced = reference != null ? reference.Value as Sharp.PdfDictionary : null;
            Sharp.PdfDictionary target;
            return referenced != null && replace.TryGetValue(referenced, out target) ? target : null;
        }

        /// <summary>Rewrites each page's content streams in PDFsharp's plain form; a stream it can't read stays as it was.</summary>
        public static void CleanupContentStreams(Sharp.PdfDocument document)
        {
            foreach (Sharp.PdfPage page in document.Pages)
            {
                foreach (Sharp.PdfDictionary stream in ContentStreams(page))
                {
                    string filter = PdfTools.SingleFilter(stream);
                    if (filter != "" && filter != "/FlateDecode")
                    {
                        continue;
                    }
                    try
                    {
                        byte[] original = filter == "" ? stream.Stream.Value : stream.Stream.UnfilteredValue;
                        byte[] cleaned = PdfSharp.Pdf.Content.ContentReader.ReadContent(original).ToContent();
                        if (filter == "")
                        {
                            stream.Stream.Value = cleaned;
                            stream.Elements.SetInteger("/Length", cleaned.Length);
                        }
                        else
                        {
                            PdfTools.Deflate(stream, cleaned);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
    }
}
