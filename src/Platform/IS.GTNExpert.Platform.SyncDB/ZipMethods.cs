using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace IS.GTNExpert.Platform.SyncDB
{
    /// <summary>
    /// Packs and unpacks the blocks of the exchange files (one zip entry per block).
    /// </summary>
    public static class ZipMethods
    {
        public static MemoryStream Archive(MemoryStream source)
        {
            var result = new MemoryStream();
            using (var zip = new ZipOutputStream(result))
            {
                // Disposing the zip stream must leave result open so it can be rewound and
                // returned.
                zip.IsStreamOwner = false;
                // ToArray copies the whole buffer whatever source.Position is.
                var data = source.ToArray();
                zip.PutNextEntry(new ZipEntry("data.xml"));
                zip.Write(data, 0, data.Length);
                zip.CloseEntry();
            }
            result.Position = 0;
            return result;
        }

        public static MemoryStream Extract(MemoryStream source)
        {
            var result = new MemoryStream();
            // Rewinds first, so the whole source is read even after it was just written.
            source.Position = 0;
            using (var zip = new ZipInputStream(source))
            {
                zip.IsStreamOwner = false;
                // Only the first entry is read; an archive with no entries yields an empty stream.
                if (zip.GetNextEntry() != null)
                {
                    zip.CopyTo(result);
                }
            }
            result.Position = 0;
            return result;
        }
    }
}
