/*
 * Holds string settings for one area as a plain mutable property bag with no logic or validation;
 * each property is null until set.
 */
namespace Alvorio.QB.QingBiaoModel
{
    public class Area
    {
        public string AreaSmallName { get; set; }

        public string AreaCode { get; set; }

        public string AreaBM { get; set; }

        public string ZtbSoftXiaQuCode { get; set; }

        public string PlatFormGuid { get; set; }

        public string AnBiao { get; set; }

        public string FileFilter { get; set; }

        public string TBFileFilter { get; set; }

        public string QBAreaCode { get; set; }

        /// <summary>
        /// These three are unchecked strings, so any caller must parse them.
        /// </summary>
        public string PicDPI { get; set; }

        public string PicHeight { get; set; }

        public string PicWidth { get; set; }



    }
}
