/*
 * Reports usage events by pointing a hidden 1x1 WebBrowser, placed on the given form, at a
 * statistics address with a query parameter. Window and exit methods each send one event;
 * TakeExample sends elapsed-time milestones measured from construction with Environment.TickCount.
 */
using System;
using System.Windows.Forms;

namespace syrira
{
    class Statistics
    {
        WebBrowser browser;
        int time;
        int times = 1;
        int startTick = 0;
        readonly string url = "http://statistics.example/statistics/?";
        bool isClientNeed = true;
        bool isFiveMinNeed = true;

        public Statistics(Form mini)
        {
            browser = new WebBrowser();
            browser.Location = System.Drawing.Point.Empty;
            browser.MinimumSize = new System.Drawing.Size(0, 0);
            browser.Name = "statistics";
            browser.Size = new System.Drawing.Size(1, 1);
            browser.ScrollBarsEnabled = false;
            browser.Visible = false;
            // Keeps script error dialogs from appearing for the hidden page.
            browser.ScriptErrorsSuppressed = true;

            mini.Controls.Add(browser);

            startTick = System.Environment.TickCount;
            times = 1;

            isClientNeed = true;
            isFiveMinNeed = true;
        }


        public void Desk1g()
        {
            browser.Url = new System.Uri(url + "Window=Desk1g");
        }

        public void Config()
        {
            browser.Url = new System.Uri(url + "Window=Config");
        }

        public void About()
        {
            browser.Url = new System.Uri(url + "Window=About");
        }

        public void Mini()
        {
            browser.Url = new System.Uri(url + "State=Welcome");
        }

        public void Exit()
        {
            // Whole minutes since construction: 150000 ms of elapsed time reports 2.
            browser.Url = new System.Uri(url + "ExitTime=" + ((System.Environment.TickCount - startTick) / 60000).ToString());
        }

        public void TakeExample()
        {
            time = System.Environment.TickCount - startTick;

            // The else-if chain sends at most one request per call, and the ten-minute check comes
            // first. At 11 minutes with times=1, 660000 > 600000 reports "time=10" and moves the
            // next threshold to 20 minutes.
            if (time > times * 600000)
            {
                browser.Url = new System.Uri(url + "time=" + (times * 10).ToString());
                times++;
            }
            else if (isClientNeed && time > 60000)
            {
                browser.Url = new System.Uri(url + "Client=" + Program.config.ClientType.ToString());
                isClientNeed = false;
            }
            else if (isFiveMinNeed && time > 300000)
            {
                browser.Url = new System.Uri(url + "time=5");
                isFiveMinNeed = false;
            }
        }

    }
}
