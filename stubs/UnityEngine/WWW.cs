// Stand-in for Unity's WWW and WWWForm: real HTTP through System.Net.Http, sent one request at a
// time in creation order (a FIFO network, so the server sees a deterministic order).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
    }

    public sealed class WWW : IDisposable
    {
        private static readonly HttpClient client = new HttpClient(new HttpClientHandler { UseProxy = false })
        {
            Timeout = TimeSpan.FromSeconds(15)
        };
        private static readonly object gate = new object();
        private static readonly List<WWW> pending = new List<WWW>();
        private static Task tail = Task.CompletedTask;
        private static CancellationTokenSource cancel = new CancellationTokenSource();
        private static long created;

        internal readonly long sequence;
        private readonly string url;
        private volatile bool done;
        private string failure;
        private byte[] data = new byte[0];

        /// <summary>A GET.</summary>
        public WWW(string url) : this(url, null) { }

        /// <summary>With a form: a POST of the fields, url-encoded as UTF-8, in the order added.</summary>
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            lock (gate)
            {
                sequence = created++;
                pending.Add(this);
                Task previous = tail;
                CancellationToken token = cancel.Token;
                tail = Task.Run(() => SendAfter(previous, form, token));
            }
        }

        internal static int InFlight { get { lock (gate) return pending.Count; } }

        internal static void ResetNetwork()
        {
            lock (gate)
            {
                cancel.Cancel();
                cancel = new CancellationTokenSource();
                pending.Clear();
                tail = Task.CompletedTask;
            }
        }

        public bool isDone { get { return done; } }

        /// <summary>Null on success; a message on a network failure or an HTTP status of 400 or more.</summary>
        public string error { get { return done ? failure : null; } }

        public byte[] bytes { get { return done ? data : new byte[0]; } }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }

        /// <summary>Sized from the PNG header; 8x8 when the bytes are not an image, as Unity does.</summary>
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };
                bool isPng = b.Length >= 24;
                for (int i = 0; isPng && i < png.Length; i++) isPng = b[i] == png[i];
                if (!isPng) return new Texture2D(8, 8);
                return new Texture2D(BigEndian(b, 16), BigEndian(b, 20));
            }
        }

        /// <summary>Releases the downloaded bytes: afterwards text is empty, as Unity's is once disposed.</summary>
        public void Dispose() { data = new byte[0]; }

        private static int BigEndian(byte[] b, int at) { return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3]; }

        private async Task SendAfter(Task previous, WWWForm form, CancellationToken token)
        {
            await previous.ConfigureAwait(false);
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(form == null ? HttpMethod.Get : HttpMethod.Post, url))
                {
                    if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
                    using (HttpResponseMessage response = await client.SendAsync(request, token).ConfigureAwait(false))
                    {
                        data = await response.Content.ReadAsByteArrayAsync(token).ConfigureAwait(false);
                        int status = (int)response.StatusCode;
                        if (status >= 400) failure = status + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                failure = e.Message;
            }
            finally
            {
                done = true;
                lock (gate) pending.Remove(this);
            }
        }
    }
}
