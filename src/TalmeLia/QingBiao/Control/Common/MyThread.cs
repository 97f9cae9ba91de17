/*
 * Captures file paths, an area code, a project type and progress-display controls at construction,
 * then passes them all to QingBiaoCommonHelper.QBPrepare. Calculate runs that call through
 * ThreadMain and stores the boolean outcome in the public result field. Calculate takes no
 * arguments and returns nothing, so it fits a parameterless delegate, and callers read result once
 * it has finished.
 */
using DSkin.Forms;
using Alvorio.QB.QingBiaoHelper;
using System.Windows.Forms;

namespace TalmeLia.QingBiao.Control.Common
{
    public class MyThread
    {
        private DSkinForm _showForm;
        private DSkinForm _processForm;
        private DSkinForm _baseForm;

        private DSkin.Controls.DSkinProgressBar _bar;
        private DSkin.Controls.DSkinLabel _msgLb;
        private DSkin.Controls.DSkinLabel _percentLb;

        private string _kzjFilePath;
        private string _tbFilePath;
        private string _zbFilePath;
        private string _projectType;
        private string _areaCode;

        /// <summary>
        /// Stays false until Calculate completes, because calling ThreadMain directly returns the
        /// outcome without storing it here.
        /// </summary>
        public bool result = false;
        /// <summary>
        /// projectType defaults to "1" when omitted, and no argument is checked for null here.
        /// </summary>
        public MyThread(string tbFilePath, string zbFilePath, string areaCode, DSkinForm showForm, DSkinForm processForm, DSkinForm baseForm, DSkin.Controls.DSkinProgressBar bar, DSkin.Controls.DSkinLabel msgLb, DSkin.Controls.DSkinLabel percentLb, string kzjFilePath, string projectType = "1")
        {
            _showForm = showForm;
            _tbFilePath = tbFilePath;
            _zbFilePath = zbFilePath;
            _processForm = processForm;
            _bar = bar;
            _msgLb = msgLb;
            _percentLb = percentLb;
            _kzjFilePath = kzjFilePath;
            _baseForm = baseForm;
            _projectType = projectType;
            _areaCode = areaCode;
        }

        public void Calculate()
        {
            result = ThreadMain();
        }

        public bool ThreadMain()
        {
            // The argument order differs from the constructor's, with the zb path passed before
            // the tb path, and processForm and baseForm are not passed at all.
            bool result2 = QingBiaoCommonHelper.QBPrepare(this._zbFilePath, this._tbFilePath, this._kzjFilePath, this._areaCode, this._showForm, this._bar, this._msgLb, this._percentLb, this._projectType);
            return result2;
        }
    }
}
