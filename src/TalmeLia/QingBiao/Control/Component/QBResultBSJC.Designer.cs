using System;
using System.ComponentModel;
using System.Windows.Forms;
using Aspose.Words;
using EvteLio.AnBiaoOptimization;
using EvteLio.AnBiaoOptimization.CheckControl;
using DSkin.Controls;
using Alvorio.CommonUI.Forms;
using Alvorio.QB.QingBiaoBizlogic;
using Microsoft.Win32;

namespace TalmeLia.QingBiao.Control.Component
{
	public partial class QBResultBSJC : DSkinUserControl
	{
		private void picImport_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			string hintStr = "清标";
			if (string.IsNullOrEmpty(hintStr))
			{
				MessageForm messageForm3 = new MessageForm("数据处理异常，请重试", 2);
				return;
			}
			Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
			ImportExcel importExcel = new ImportExcel();
			saveFileDialog.FileName = hintStr + ".docx";
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.Filter = "清标文件(*.docx)|*.docx";
			try
			{
				bool? flag = saveFileDialog.ShowDialog();
				if (flag.GetValueOrDefault())
				{
					string fileName = saveFileDialog.FileName.ToString();
					if (!string.IsNullOrEmpty(fileName))
					{
						importExcel.Download(fileName, 0);
						MessageForm messageForm = new MessageForm("有其他进程正在处理数据，请稍后重试", 1);
						messageForm.ShowDialog();
					}
				}
			}
			catch (Exception ex)
			{
				MessageForm messageForm2 = new MessageForm("数据处理异常，请重试", 2);
				new ExceptionForm("下载清标文件报错", ex.Message, Application.ProductVersion, ex.StackTrace).ShowDialog();
			}
		}

		public void InitCheckResult()
		{
			try
			{
				if (lbCheckList.InvokeRequired)
				{
					while (!lbCheckList.IsHandleCreated)
					{
						if (base.Disposing || base.IsDisposed)
						{
							return;
						}
					}
					InitCheckResultDelegate method = InitCheckResult;
					Invoke(method);
				}
				else
				{
					foreach (CheckPoint checkPoint in lbCheckList.Items)
					{
						checkPoint.InitCheckResult();
					}
				}
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
