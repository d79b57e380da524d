/*
 * Sends messages to the log and to the main form's list box. InfoErr and InfoDebug pass text
 * straight to LogHelper. InfoShow adds a timestamped line to the list box and selects it, so
 * callers on any thread can report progress. It depends on the static mainform field, which must
 * be assigned before any message can appear.
 */
using DevExpress.XtraEditors;
using MAS.Framework.Utils.Log;
using System;
using System.Linq;
 

namespace Basic.MySQLManageClient
{
    public class InfoManager
    {
       /// <summary>
       /// Shared by every caller; while it is null, InfoShow does nothing and no error is logged.
       /// </summary>
       public static MainForm mainform;
       public static void InfoErr(string value)
        {           
            LogHelper.Error(value);
        }
        public static void InfoDebug(string value)
        {
            LogHelper.Debug(value);
        }
        /// <summary>
        /// Can be called from any thread because a call from another thread is queued to the list
        /// box's own with BeginInvoke. Messages are dropped while mainform is null or the list box
        /// handle is not yet created. Exceptions are only logged.
        /// </summary>
        public static void InfoShow(string _message)
       {
            try
            {
                // A call from a worker thread posts itself back to the list box's thread. There
                // InvokeRequired is false, so the second call takes the branch below.
                if (mainform != null && mainform.listBoxControl1.InvokeRequired)
                {
                    mainform.listBoxControl1.BeginInvoke(new Action(() => InfoShow(_message)));
                }
                else if (mainform!=null)
                { 
                    // The clear is queued ahead of the add queued below, and BeginInvoke runs
                    // queued delegates in order, so the list is emptied before the new line is
                    // added.
                    if (mainform.listBoxControl1.Items.Count > 1000)
                    {
                        mainform.listBoxControl1.BeginInvoke(new Action(delegate
                        {
                            mainform.listBoxControl1.Items.Clear();
                        }));
                    }
                    if (mainform.listBoxControl1.Items.Count > 0)
                    {
                        // Stored lines carry a "timestamp:" prefix, so the check uses Contains
                        // rather than equality. Example: if the last line is "<time>:stop ok",
                        // another "stop ok" is dropped, and so is any message that is a substring
                        // of that line.
                        if (!mainform.listBoxControl1.Items[mainform.listBoxControl1.Items.Count - 1].ToString().Contains(_message))
                        {
                            if (mainform.listBoxControl1.IsHandleCreated)
                            {
                                mainform.listBoxControl1.BeginInvoke(new Action(delegate
                                {
                                    mainform.listBoxControl1.Items.Add(DateTime.Now.ToString() + ":" + _message);
                                    
                                    // Selecting the last index keeps the newest line in view.
                                    mainform.listBoxControl1.SelectedIndex = mainform.listBoxControl1.Items.Count - 1;
                                }));      
                            }
                        }
                    }
                    else
                    {
                        if (mainform.listBoxControl1.IsHandleCreated)
                        {
                            mainform.listBoxControl1.BeginInvoke(new Action(delegate
                            {
                                mainform.listBoxControl1.Items.Add(DateTime.Now.ToString() + ":" + _message);
                                mainform.listBoxControl1.SelectedIndex = mainform.listBoxControl1.Items.Count - 1;
                            }));      
                        }
                    }
                }  
            }
            catch (Exception ex)
            {
                // A failure here is written only to the error log, so the caller never sees it.
                InfoErr(ex.Message + ex.StackTrace);
            }           
       }
    }
}
