// Stand-in for the Windows Forms WebBrowser, whose browser engine Mono lacks: there it shows
// nothing and keeps no DocumentText. This plain view keeps the HTML it is given and shows the
// page's text, without its tags, styles or images.
using System;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlView
{
    public class WebView : TextBox
    {
        private string documentText = string.Empty;

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public WebView()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
            TabStop = false;
            BackColor = System.Drawing.SystemColors.Window;
        }

        public string DocumentText
        {
            get { return documentText; }
            set
            {
                documentText = value ?? string.Empty;
                Text = ToText(documentText);
                // As a browser does, the page is reported loaded once the current event is done.
                if (DocumentCompleted != null && IsHandleCreated)
                    BeginInvoke(new MethodInvoker(() => DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")))));
            }
        }

        /// <summary>
        /// The text of a page: the head, styles and scripts left out, a line break after each
        /// block, the tags removed and the entities decoded.
        /// </summary>
        static string ToText(string html)
        {
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            string text = Regex.Replace(html, @"<(head|style|script)\b.*?</\1\s*>", string.Empty, options);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<(br|/p|/h[1-6]|/li|/div|/tr)\b[^>]*>", "\r\n", options);
            text = Regex.Replace(text, @"<[^>]*>", string.Empty);
            return Regex.Replace(WebUtility.HtmlDecode(text), @" *\r\n *", "\r\n").Trim();
        }
    }
}
