/*
 * Reports a message and records it. When blnError is set, a message box is shown. When intWriteLog
 * is 0, the line is written to the log; an error then runs mdlCom.clsSystemIO.Recovery if
 * mdlCom.gblnRecovery is set and shows a closing notice. A non-error instead adds its caption to
 * mdlCom.gstrErr.
 */
using System;
using System.Windows.Forms;

namespace Installer
{
    public class clsMsg
    {
        public clsMsg()
        { }

        public void Show(string strMsg, string strCaption, MessageBoxButtons btn = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Exclamation,
            string strTag = "", int intWriteLog = 0, bool blnError = true)
        {
            try
            {
                if (blnError)
                {
                    MessageBox.Show(strMsg, strCaption, btn, icon);
                }

                if (intWriteLog == 0)
                {
                    mdlCom.clsLog.Write(strCaption + " " + strTag + mdlCom.NowDateTime() + "  ***** " + strMsg);

                    if (blnError)
                    {
                        if (mdlCom.gblnRecovery)
                        {
                            mdlCom.clsSystemIO.Recovery();
                        }
                        MessageBox.Show("更新処理を終了します。", mdlCom.gstrAppTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Builds a comma-terminated list of captions, for example "A,B,".
                        mdlCom.gstrErr = mdlCom.gstrErr + strCaption + ",";
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure here only shows a box, without logging or recovery.
                MessageBox.Show(ex.Message,"clsMsg.Show()", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
