/*
 * Holds one client application's key, secret and name as plain settable properties;
 * BrasaVoSectionHandler fills them from configuration, and TokenAuth.Check builds its Mac from
 * AppKey and AppSecret.
 */
namespace BrasaVo
{
    public class ClientApp
    {
        /// <summary>
        /// AppKey
        /// </summary>
        private string _AppKey;
        public string AppKey
        {
            get { return _AppKey; }
            set { _AppKey = value; }
        }
        /// <summary>
        /// AppSecret
        /// </summary>
        private string _AppSecret;
        public string AppSecret
        {
            get { return _AppSecret; }
            set { _AppSecret = value; }
        }
        /// <summary>
        /// AppName
        /// </summary>
        private string _AppName;
        public string AppName
        {
            get { return _AppName; }
            set { _AppName = value; }
        }
    }
}
