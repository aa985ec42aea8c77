/*
 * Shares the state of a running comparison between the comparing code and whatever polls it: stop
 * and completion flags, a processed-object counter, and first-in-first-out queues of messages and
 * error texts. Each of these is guarded by a lock on the instance. Unhandled exceptions go to the
 * "Unhandled Errors" table of MyErrorDataSet as source, message and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBCompare.Progress
{
    public class PanellingProcessStatus
    {
        private bool Stop = false;
        /// <summary>
        /// Upper bound for what GetProcessedObjects reports, 1000 unless changed.
        /// </summary>
        public int TotalObjects = 1000;
        private bool ProcessComplite = false;
        public int ProcessedObjects = 0;
        private List<string> messageQueue = new List<string>();
        private List<string> errorsQueue = new List<string>();
        private DataTable tbUnhandledError;
        public DataSet MyErrorDataSet;
        private Engine.EngineMain Parent;
        public enum MyMessageType { Info = 1, Error = 2, Warning = 3 };
        public enum MyErrorType { UnhandledError = 0, CalculationError = 4, };

        public PanellingProcessStatus(Engine.EngineMain _Parent)
        {
            Parent = _Parent;
            MyErrorDataSet = new DataSet("Errors");
            tbUnhandledError = MyErrorDataSet.Tables.Add("Unhandled Errors");

            tbUnhandledError.Columns.Add("Source", typeof(string));
            tbUnhandledError.Columns.Add("Message", typeof(string));
            tbUnhandledError.Columns.Add("Stack Trace", typeof(string));
        }
        /// <summary>
        /// A failure while adding the row is swallowed, so logging never throws.
        /// </summary>
        public void AddUnhandledError(Exception e)
        {
            try
            {
                tbUnhandledError.Rows.Add(
                    new object[] { e.Source, e.Message, e.StackTrace }
                    );
            }
            catch { }
        }

        public bool IsComparingComplite()
        {
            bool bReturn = false;
            lock (this)
            {
                bReturn = ProcessComplite;
            }
            return (bReturn);
        }
        public void SetComparingComplite()
        {
            lock (this)
            {
                ProcessComplite = true;
            }
        }
        public bool IsStoped()
        {
            bool bReturn = false;
            lock (this)
            {
                bReturn = Stop;
            }
            return (bReturn);
        }
        public void StopComparing()
        {
            lock (this)
            {
                Stop = true;
            }
        }
        public void AddMessegeInQueue(string Message)
        {
            lock (this)
            {
                messageQueue.Add(Message);
            }
        }
        public void IncProcessedObjects()
        {
            lock (this)
            {
                ProcessedObjects++;
            }
        }
        /// <summary>
        /// Clamps the count to TotalObjects: with a total of 1000 and 1200 processed, it returns
        /// 1000.
        /// </summary>
        public int GetProcessedObjects()
        {
            int iReturn = 0;
            lock (this)
            {
                if (ProcessedObjects < TotalObjects)
                {
                    iReturn = ProcessedObjects;
                }
                else
                {
                    iReturn = TotalObjects;
                }
            }
            return (iReturn);
        }
        /// <summary>
        /// Formats the entry as the title, a newline, "  Message: " with the text, and a final
        /// newline.
        /// </summary>
        public void AddErrorInQueue(string ErrorTitle, string Message)
        {
            AddErrorInQueue(ErrorTitle + "\n  Message: " + Message + "\n");
        }
        /// <summary>
        /// Parent.ReConect runs inside the lock before each error is queued, so every queued error
        /// triggers it, and other status calls wait until it returns.
        /// </summary>
        private void AddErrorInQueue(string Message)
        {
            lock (this)
            {
                Parent.ReConect();
                errorsQueue.Add(Message);
            }
        }
        /// <summary>
        /// Takes the oldest message off the front. It returns "" when the queue is empty, so an
        /// empty message that was queued can't be told apart from an empty queue.
        /// </summary>
        public string GetFromMessegeQueus()
        {
            string sReturn = "";
            lock (this)
            {
                if (messageQueue.Count != 0)
                {
                    sReturn = messageQueue[0];
                    messageQueue.RemoveAt(0);
                }
            }
            return (sReturn);
        }
        /// <summary>
        /// Takes the oldest error off the front in the same way; "" means there are no errors
        /// waiting.
        /// </summary>
        public string GetFromErrorQueus()
        {
            string sReturn = "";
            lock (this)
            {
                if (errorsQueue.Count != 0)
                {
                    sReturn = errorsQueue[0];
                    errorsQueue.RemoveAt(0);
                }
            }
            return (sReturn);
        }

    }
}
