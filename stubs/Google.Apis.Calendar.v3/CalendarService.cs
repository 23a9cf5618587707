// Stand-in for the Google.Apis.Calendar.v3 client library (CalendarService, its Events / CalendarList / Calendars
// resources and the Data classes), the members GOOGLESync calls. It speaks the Calendar API's REST/JSON to the
// service address: the Initializer's BaseUri, else the setting GOOGLE_CALENDAR_URI (environment; the local
// stand-in server stubs/GoogleCalendar/calendar_server.py), else Google's own address.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Newtonsoft.Json;

namespace Google.Apis.Services
{
    public abstract class BaseClientService : IDisposable
    {
        public class Initializer
        {
            public UserCredential HttpClientInitializer { get; set; }
            public string ApplicationName { get; set; }
            public string BaseUri { get; set; }
        }

        private readonly HttpClient http = new HttpClient();
        private static readonly JsonSerializerSettings Json = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        protected BaseClientService(Initializer initializer, string defaultBaseUri)
        {
            BaseUri = initializer.BaseUri ?? Environment.GetEnvironmentVariable("GOOGLE_CALENDAR_URI") ?? defaultBaseUri;
            if (!BaseUri.EndsWith("/")) BaseUri += "/";
            // The token is read once here and sent unchanged on every call, while the library's
            // UserCredential adds it to each request itself and refreshes it when it expires; with
            // no credential set, the header is just "Bearer ".
            http.DefaultRequestHeaders.Add("Authorization", "Bearer " + initializer.HttpClientInitializer?.Token.AccessToken);
            http.DefaultRequestHeaders.UserAgent.ParseAdd((initializer.ApplicationName ?? "GoogleApis").Replace(' ', '_'));
        }

        public string BaseUri { get; }

        /// <summary>Sends one call and reads the answer as T; an error status throws GoogleApiException.</summary>
        internal T Send<T>(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, BaseUri + path);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body, Json), Encoding.UTF8, "application/json");
            using var response = http.SendAsync(request).GetAwaiter().GetResult();
            var text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            if (!response.IsSuccessStatusCode)
                throw new GoogleApiException(response.StatusCode, text);
            return string.IsNullOrEmpty(text) ? default : JsonConvert.DeserializeObject<T>(text, Json);
        }

        public void Dispose() => http.Dispose();
    }

    public class GoogleApiException : Exception
    {
        public GoogleApiException(HttpStatusCode status, string message) : base("Google API: " + (int)status + " " + message)
        {
            HttpStatusCode = status;
        }

        public HttpStatusCode HttpStatusCode { get; }
    }
}

namespace Google.Apis.Calendar.v3
{
    public class CalendarService : BaseClientService
    {
        public static class Scope
        {
            public const string Calendar = "https://www.googleapis.com/auth/calendar";
        }

        public CalendarService(Initializer initializer) : base(initializer, "https://www.googleapis.com/calendar/v3/")
        {
            Events = new EventsResource(this);
            CalendarList = new CalendarListResource(this);
            Calendars = new CalendarsResource(this);
        }

        public EventsResource Events { get; }
        public CalendarListResource CalendarList { get; }
        public CalendarsResource Calendars { get; }
    }

    /// <summary>A prepared call; Execute sends it.</summary>
    public class Request<T>
    {
        private readonly Func<string, T> send;
        protected Request(Func<string, T> send) => this.send = send;
        protected virtual string Query => "";
        public T Execute() => send(Query);
    }

    public class CalendarListResource
    {
        private readonly CalendarService service;
        internal CalendarListResource(CalendarService service) => this.service = service;

        public ListRequest List() => new ListRequest(q => service.Send<CalendarList>(HttpMethod.Get, "users/me/calendarList" + q));

        public class ListRequest : Request<CalendarList>
        {
            internal ListRequest(Func<string, CalendarList> send) : base(send) { }
        }
    }

    public class CalendarsResource
    {
        private readonly CalendarService service;
        internal CalendarsResource(CalendarService service) => this.service = service;

        public InsertRequest Insert(Data.Calendar body) => new InsertRequest(q => service.Send<Data.Calendar>(HttpMethod.Post, "calendars", body));

        public class InsertRequest : Request<Data.Calendar>
        {
            internal InsertRequest(Func<string, Data.Calendar> send) : base(send) { }
        }
    }

    public class EventsResource
    {
        private readonly CalendarService service;
        internal EventsResource(CalendarService service) => this.service = service;

        private static string Path(string calendarId, string eventId = null) =>
            "calendars/" + Uri.EscapeDataString(calendarId) + "/events" + (eventId == null ? "" : "/" + Uri.EscapeDataString(eventId));

        public ListRequest List(string calendarId) => new ListRequest(q => service.Send<Events>(HttpMethod.Get, Path(calendarId) + q));
        public EventRequest Get(string calendarId, string eventId) => new EventRequest(q => service.Send<Event>(HttpMethod.Get, Path(calendarId, eventId)));
        public EventRequest Insert(Event body, string calendarId) => new EventRequest(q => service.Send<Event>(HttpMethod.Post, Path(calendarId), body));
        public EventRequest Update(Event body, string calendarId, string eventId) => new EventRequest(q => service.Send<Event>(HttpMethod.Put, Path(calendarId, eventId), body));
        public DeleteRequest Delete(string calendarId, string eventId) => new DeleteRequest(q => service.Send<string>(HttpMethod.Delete, Path(calendarId, eventId)));

        public class ListRequest : Request<Events>
        {
            internal ListRequest(Func<string, Events> send) : base(send) { }

            /// <summary>Only events changed after this time.</summary>
            public DateTime? UpdatedMin { get; set; }

            /// <summary>Deleted (cancelled) events too.</summary>
            public bool? ShowDeleted { get; set; }

            /// <summary>
            /// showDeleted=false is sent even when ShowDeleted is unset, while the library leaves
            /// unset parameters out; the Calendar API's own default for showDeleted is also false,
            /// so the answer is the same.
            /// </summary>
            protected override string Query =>
                "?showDeleted=" + (ShowDeleted == true ? "true" : "false")
                + (UpdatedMin.HasValue ? "&updatedMin=" + Uri.EscapeDataString(UpdatedMin.Value.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'")) : "");
        }

        public class EventRequest : Request<Event>
        {
            internal EventRequest(Func<string, Event> send) : base(send) { }
        }

        public class DeleteRequest : Request<string>
        {
            internal DeleteRequest(Func<string, string> send) : base(send) { }
        }
    }
}

namespace Google.Apis.Calendar.v3.Data
{
    public class CalendarList
    {
        /// <summary>
        /// Unlike the library's CalendarList and Events, neither class here has NextPageToken, and
        /// no list request sends a pageToken, so only the first page that the Calendar API returns
        /// is ever read.
        /// </summary>
        [JsonProperty("items")] public IList<CalendarListEntry> Items { get; set; }
    }

    public class CalendarListEntry
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("summary")] public string Summary { get; set; }
    }

    public class Calendar
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("summary")] public string Summary { get; set; }
    }

    public class Events
    {
        [JsonProperty("items")] public IList<Event> Items { get; set; }
    }

    public class Event
    {
        [JsonProperty("id")] public string Id { get; set; }
        [JsonProperty("status")] public string Status { get; set; }
        [JsonProperty("summary")] public string Summary { get; set; }
        [JsonProperty("description")] public string Description { get; set; }
        [JsonProperty("location")] public string Location { get; set; }
        [JsonProperty("start")] public EventDateTime Start { get; set; }
        [JsonProperty("end")] public EventDateTime End { get; set; }
        [JsonProperty("updated")] public DateTime? Updated { get; set; }
        [JsonProperty("extendedProperties")] public ExtendedPropertiesData ExtendedProperties { get; set; }

        public class ExtendedPropertiesData
        {
            [JsonProperty("private")] public IDictionary<string, string> Private__ { get; set; }
        }
    }

    /// <summary>Start or end: DateTime for a timed event, Date ("yyyy-MM-dd") for an all-day one.</summary>
    public class EventDateTime
    {
        [JsonProperty("dateTime")] public DateTime? DateTime { get; set; }
        [JsonProperty("date")] public string Date { get; set; }
    }
}
