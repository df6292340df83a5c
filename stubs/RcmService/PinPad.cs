// Stand-in for the RCM PIN pad service: a loopback HTTP server that takes the plug-in's JSON
// hardware data entry requests (POST api/hardware/dataentry) and answers them in JSON, for the card
// it was given ("number MMYY name"). Rules: a card read ("hardwareDataEntryRequestType" other than
// SIGNATURE) answers that card's track two, account and expiration, or is cancelled when no card
// was given; a signature request answers a PNG image of the cardholder's name written out, or is
// cancelled when no card was given.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using Loopback;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RcmService
{
    public sealed class PinPad : LoopbackServer
    {
        private const int Completed = 0;
        private const int Cancelled = 1;

        private readonly string[] card;

        public PinPad(int port, string card) : base(port)
        {
            this.card = card?.Split(new[] { ' ' }, 3);
        }

        protected override string Respond(HttpListenerContext context, string body)
        {
            var reply = context.Request.Url.AbsolutePath.TrimEnd('/') == "/api/hardware/dataentry"
                ? Answer(JObject.Parse(body))
                : null;
            context.Response.StatusCode = reply == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            return reply ?? "";
        }

        private string Answer(JObject request)
        {
            if (card == null)
            {
                return JsonConvert.SerializeObject(new { CompletionStatus = Cancelled });
            }

            if ((string)request["data"]?["hardwareDataEntryRequestType"] == "SIGNATURE")
            {
                return JsonConvert.SerializeObject(new { CompletionStatus = Completed, data = new { signature = Signature(card[2]) } });
            }

            return JsonConvert.SerializeObject(new
            {
                CompletionStatus = Completed,
                data = new
                {
                    track = ";" + card[0] + "=" + card[1].Substring(2, 2) + card[1].Substring(0, 2) + "101?",
                    track2Size = card[0].Length + 9,
                    enteredAccount = card[0],
                    expireDate = card[1],
                    ksn = "",
                    manualCode = false
                }
            });
        }

        /// <summary>
        /// The cardholder's name written out in black on white, as a PNG image.
        /// </summary>
        public static byte[] Signature(string name)
        {
            using (var bitmap = new Bitmap(400, 100))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSerif, 28, FontStyle.Italic))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawString(name, font, Brushes.Black, 10, 25);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
