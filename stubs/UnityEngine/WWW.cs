// Stand-in for the Unity engine: WWW and WWWForm - the form is posted over HTTP; a coroutine that yields it waits for the answer.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient http = new HttpClient();
        volatile bool done;
        Task task;
        string txt = "", err;
        public string url { get; }
        /// <summary>
        /// Unlike Unity's isDone, which never blocks, this waits up to ten seconds for the answer.
        /// </summary>
        public bool isDone { get { task.Wait(10000); return done; } }
        public string text { get { return txt; } }
        public string error { get { return err; } }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            task = Task.Run(async () =>
            {
                try
                {
                    var r = await http.PostAsync(url, new FormUrlEncodedContent(form.fields));
                    txt = await r.Content.ReadAsStringAsync();
                    if ((int)r.StatusCode != 200) err = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
                catch (Exception e) { err = e.Message; }
                done = true;
            });
        }
        public void Dispose() { }
    }
}
