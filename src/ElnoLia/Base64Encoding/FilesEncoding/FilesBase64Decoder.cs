using System;
using System.IO;

namespace ElnoLia.Base64Encoding.FilesEncoding
{
    /// <summary>
    /// 文件Base64解码：把文本文件中的Base64内容还原成文件
    /// </summary>
    public class FilesBase64Decoder
    {
        private string _inFile;
        private string _outFile;

        /// <param name="inFile">Base64文本文件</param>
        /// <param name="outFile">解码后的文件</param>
        public FilesBase64Decoder(string inFile, string outFile)
        {
            _inFile = inFile;
            _outFile = outFile;
        }

        /// <summary>
        /// 解码（忽略文本中的空白与换行）
        /// </summary>
        public void Decode()
        {
            string text = File.ReadAllText(_inFile);
            File.WriteAllBytes(_outFile, Convert.FromBase64String(text.Replace("\r", "").Replace("\n", "").Replace(" ", "")));
        }
    }
}
