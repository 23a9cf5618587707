#!/usr/bin/env python3
"""Stand-in for the Google Calendar API v3 service (www.googleapis.com/calendar/v3) that GOOGLESync talks to.

Keeps calendars and their events in memory and serves the calls the client makes, on 127.0.0.1 only:
  GET  users/me/calendarList                     calendars of the signed-in user
  POST calendars                                 new calendar {"summary"}
  GET  calendars/{cal}/events[?updatedMin&showDeleted]   events, changed after updatedMin; deleted ones only with showDeleted
  POST calendars/{cal}/events                    insert;  GET/PUT/DELETE calendars/{cal}/events/{id}: get/update/delete
Deleting marks the event "cancelled" as Google does. Every call needs an "Authorization: Bearer ..." header (the sign-in).
usage: calendar_server.py [port]   (default 8095; the client finds it through GOOGLE_CALENDAR_URI=http://127.0.0.1:PORT/calendar/v3/)
"""
import json, sys, threading, uuid
from datetime import datetime, timezone
from http.server import ThreadingHTTPServer, BaseHTTPRequestHandler
from urllib.parse import urlparse, parse_qs, unquote

calendars, events, lock = {}, {}, threading.Lock()   # events: calendar id -> {event id: event}

def now():
    return datetime.now(timezone.utc).isoformat(timespec="milliseconds").replace("+00:00", "Z")

def parse(ts):
    return datetime.fromisoformat(ts.replace("Z", "+00:00"))

class Handler(BaseHTTPRequestHandler):
    def send(self, status, body=None):
        data = b"" if body is None else json.dumps(body).encode()
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def route(self, method):
        if not self.headers.get("Authorization", "").startswith("Bearer "):
            return 401, {"error": {"code": 401, "message": "Login Required."}}
        url = urlparse(self.path)
        parts = [unquote(p) for p in url.path.split("/") if p][2:]   # drop "calendar/v3"
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length") or 0)) or b"{}")
        with lock:
            if parts == ["users", "me", "calendarList"] and method == "GET":
                return 200, {"kind": "calendar#calendarList", "items": list(calendars.values())}
            if parts == ["calendars"] and method == "POST":
                cal = {"id": uuid.uuid4().hex + "@group.calendar.google.com", "summary": body.get("summary")}
                calendars[cal["id"]], events[cal["id"]] = cal, {}
                return 200, cal
            if len(parts) < 3 or parts[0] != "calendars" or parts[2] != "events" or parts[1] not in calendars:
                return 404, {"error": {"code": 404, "message": "Not Found"}}
            evs = events[parts[1]]
            if len(parts) == 3 and method == "GET":
                q = parse_qs(url.query)
                since = parse(q["updatedMin"][0]) if "updatedMin" in q else None
                deleted = q.get("showDeleted", ["false"])[0] == "true"
                items = [e for e in evs.values() if (deleted or e["status"] != "cancelled")
                         and (since is None or parse(e["updated"]) > since)]
                return 200, {"kind": "calendar#events", "items": sorted(items, key=lambda e: e["updated"])}
            if len(parts) == 3 and method == "POST":
                body.update(id=uuid.uuid4().hex, status="confirmed", updated=now())
                evs[body["id"]] = body
                return 200, body
            ev = evs.get(parts[3]) if len(parts) == 4 else None
            if ev is None or (ev["status"] == "cancelled" and method != "GET"):
                return 404, {"error": {"code": 404, "message": "Not Found"}}
            if method == "GET":
                return 200, ev
            if method == "PUT":
                body.update(id=ev["id"], status="confirmed", updated=now())
                evs[ev["id"]] = body
                return 200, body
            if method == "DELETE":
                ev.update(status="cancelled", updated=now())
                return 204, None
        return 405, {"error": {"code": 405, "message": "Method Not Allowed"}}

    def handle_one(self, method):
        try:
            self.send(*self.route(method))
        except Exception as e:
            self.send(400, {"error": {"code": 400, "message": str(e)}})

    def do_GET(self): self.handle_one("GET")
    def do_POST(self): self.handle_one("POST")
    def do_PUT(self): self.handle_one("PUT")
    def do_DELETE(self): self.handle_one("DELETE")
    def log_message(self, *args): pass

if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8095), Handler).serve_forever()
