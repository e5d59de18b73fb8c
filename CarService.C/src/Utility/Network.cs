/*
 * Sends LINE messages for the signed-in user through an HTTP push endpoint and raises events for
 * other listeners. Network lazily holds one Line object, which keeps a pending msg field and the
 * ActiveToken/ActiveLineUserID pair as shared state. NotifyOut decides who receives a message,
 * writes that recipient into the pair and calls NotifyMessage, which goes through Notify. Notify
 * reads the pair, so it must be set before each send. PushOut instead hands the text to
 * Line_PushEvent subscribers.
 */
using Drarivan.C.Global;
using System;
using System.Text;

namespace CarService.C.Utility
{
    public class Network
    {
        private Line _line;
        public Line line
        {
            get
            {
                if (_line == null)
                    _line = new Line();
                return _line;
            }            
        }

        public class Line
        {
            /// <summary>
            /// Pending message: when non-empty it replaces the argument passed to PushOut or
            /// NotifyOut, and both methods reset it to empty after use.
            /// </summary>
            public string msg;
            public event Push PushEvent;
            public event Line_Push Line_PushEvent;

            public delegate void Push(string msg, string LineID);
            public delegate void Line_Push(string msg, string UserID);

            public enum eNotifyType
            {
                OnlyAdmin = 1,
                Both = 2
            }

            public string GetNotifyTypeName(eNotifyType e)
            {
                // Fallback label returned for any value other than the two members; those two are
                // looked up through App.Language.Common instead.
                string txt = "ทั้งหมด";
                switch (e)
                {
                    case eNotifyType.OnlyAdmin:
                        txt = App.Language.Common.GetString("เฉพาะ Administrator หลัก");
                        break;
                    case eNotifyType.Both:
                        txt = App.Language.Common.GetString("เตือน User และ Administrator หลัก");
                        break;
                }
                return txt;
            }

            public string ActiveToken = "";
            public string ActiveLineUserID = "";

            public Line()
            {
                PushEvent += PushOut;
            }

            public void PushOut(string LineID, string msg = "")
            {
                if (!string.IsNullOrEmpty(this.msg))
                    msg = this.msg;
                string UserID = "";
                // Subscribers receive the text prefixed with a "user: " line built from the active
                // user's first name and a newline.
                Line_PushEvent("user: " + Config.ActiveUser.FirstName  + "\n" + msg, UserID);
                this.msg = "";
            }

            public void NotifyOut(string msg = "")
            {
                // Notifications go out only in the ENTERPRISE edition and when
                // App.oSystem.IsUse(1) is true; otherwise the method returns before touching msg.
                if (Config.Edition != Config.eEdition.ENTERPRISE)
                    return;
                else
                {
                    bool IsUse = App.oSystem.IsUse(1);
                    if (!IsUse)
                        return;
                }
                var u = Config.ActiveUser;
                if (!string.IsNullOrEmpty(this.msg))
                    msg = this.msg;

                try
                {
                    string title = "user: " + u.UserName;
                    // An empty message sends nothing, though the pending msg is still cleared
                    // afterward.
                    if (msg != "")
                    {
                        // The admin recipient is notified first. When LineNotifyType equals Both
                        // (2) and the user is not the main administrator, the token and user ID
                        // are overwritten and the same text goes to that user too; with OnlyAdmin
                        // (1) there is one send.
                        ActiveToken = u.GetLineTokenAdmin;
                        ActiveLineUserID = u.GetLineUserIDAdmin;
                        NotifyMessage(msg);
                        if (App.oSystem.Company.LineNotifyType == (short)eNotifyType.Both)
                        {
                            if (!u.IsMainAdministrator)
                            {
                                ActiveToken = u.LineToken;
                                ActiveLineUserID = u.LineUserID;
                                NotifyMessage(msg);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    // When a send throws, the exception propagates and the clearing of msg below
                    // is skipped, so the pending message stays set.
                    throw ex;
                }

                this.msg = "";
            }

            public void PushMessage()
            {
            }

            public void NotifyMessage(string msg)
            {
                Notify(msg);
            }
            public void NotifySticker(string stickerID, string stickerPackageID)
            {
                Notify("", stickerID, stickerPackageID);
            }

            public void NotifyImage(string url)
            {
                Notify("", null, null,url);
            }
            public void NotifyImage(byte[] image)
            {
                Notify("", null, null, null, image);
            }
            private void Notify(string msg = "", string stickerId = null, string stickerPackageId = null,
                string photoURL = null, byte[] image = null)
            {
                // The endpoint can be overridden through the LINE_PUSH_URL environment variable.
                string URL = Environment.GetEnvironmentVariable("LINE_PUSH_URL") ?? "https://api.line.me/v2/bot/message/push";
                System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", ActiveToken);

                try
                {
                  
                    // These ServicePointManager settings apply to the whole process, not only to
                    // this client.
                    System.Net.ServicePointManager.Expect100Continue = true;
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    // The payload is a single text message addressed to ActiveLineUserID,
                    // authorized by ActiveToken as the bearer token set above.
                    var dataObject = new
                    {
                        to = ActiveLineUserID,
                        messages = new[]
                        {
                           new { type = "text", text = msg }
                        }
                    };
                    // Serialized it to a JSON string.
                    var json = JsonConvert.SimpleJson.Serialize(dataObject);
                    var content = new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");

                    // Blocks on the POST via Result; a non-success status is only written to the
                    // console and does not throw.
                    var response = client.PostAsync(URL, content).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        System.Console.WriteLine("Request succeeded!");
                    }
                    else
                    {
                        System.Console.WriteLine("Request failed.");
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    // Failures are rethrown as a new Exception whose message depends on whether
                    // ActiveToken is empty.
                    if (ActiveToken == "")
                        throw new Exception("ไม่มีข้อมูล Token Line ของผู้รับ ไม่สามารถส่งข้อมูลได้");
                    else
                        throw new Exception("ไม่สามารถส่งข้อมูลไปยัง line ที่กำหนดได้");
                }

            }
        }
    }
}
