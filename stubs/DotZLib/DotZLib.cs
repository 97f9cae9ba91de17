// Stand-in for DelSole.DotZLibCompressor (DotZLib): decompresses a zlib file (a 4-byte length header, then the zlib stream) through SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

namespace DelSole.DotZLibCompressor
{
    public static class DotZLib
    {
        /// <summary>解压：inFile 为 4 字节原长（小端）加 zlib 流，解出的内容写入 outFile</summary>
        public static void Decompress(string inFile, string outFile)
        {
            using (FileStream input = File.OpenRead(inFile))
            using (FileStream output = File.Create(outFile))
            {
                input.Seek(4, SeekOrigin.Begin);
                using (InflaterInputStream zlib = new InflaterInputStream(input))
                {
                    zlib.CopyTo(output);
                }
            }
        }
    }
}
