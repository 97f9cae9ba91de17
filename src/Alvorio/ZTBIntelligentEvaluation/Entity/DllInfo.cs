/*
 * Bundles a DLL's name, version and Base64 text as three string properties that start empty; the
 * Base64 text is stored as is and never decoded or checked here.
 */
using System;

namespace Alvorio.ZTBIntelligentEvaluation.Entity
{
    /// <summary>
    /// Dll实体类
    /// </summary>
    public class DllInfo
    {
        /// <summary>
        /// DLL的Base64字符串
        /// </summary>
        private string _Base64 = string.Empty;
        public string Base64
        {
            get { return _Base64; }
            set { _Base64 = value; }
        }

        /// <summary>
        /// DLL的版本
        /// </summary>
        private string _Version = string.Empty;

        /// <summary>
        /// Version is free text, not System.Version, so no numeric comparison or format check
        /// happens.
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// DLL的名称
        /// </summary>
        private string _Name = string.Empty;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

    }
}
