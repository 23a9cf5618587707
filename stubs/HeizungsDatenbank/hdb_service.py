#!/usr/bin/env python3
"""Stands in for the regional heating databases (Heizungsdatenbank / Anlagendatenbank of Niederoesterreich,
Oberoesterreich, Salzburg, Steiermark): their SOAP 1.1 API "rfk" as the SOLRITO clients (Hcl*) call it, on 127.0.0.1.

The real address https://HOST/api/rfk/VER/ is served as http://127.0.0.1:PORT/HOST/api/rfk/VER/ (the clients' setting
SOLRITO_SERVICE_URL=http://127.0.0.1:PORT/), so one process answers every region and its test server ("spielwiese-");
the messages' namespace is that real address. Login: HTTP Basic (noe, ooe, tirol) or Digest (sbg, stmk) against the
users given with --user NAME:PASSWORD:KEHRGEBIET (a user works in one sweeping district).

Operations: anlage (search by installation number, customer number or address), anlageSpeichern (checks the record,
the district's access and the address against the GIS register, gives a new installation its number), anlageDatenblatt,
anlageDatenblattSpeichern, abgasmessung (checks and keeps the test report), updates and nogis (installations of the
user's district changed since a time; nogis those without GIS code), agwr (building units of the register at the
installation's address). A record found invalid is answered with success false and an error: invalidRequest,
gischeckFailed (with the register's addresses of that house number in the street or postcode), existingEntry (with
the installation already there), notFound.

State, per HOST in DIR/HOST/: anlagen/NUMBER.xml, one <eintrag> per installation with <anlage>, <anlagedatenblatt> and
its <abgasmessung> reports; the file's time is the installation's last change (a report is none), so a file written
there is a change made by someone else. gis.xml: <adressen> of <adresse> entries (standort fields); without it every address passes
without GIS code. agwr.xml: <register> of <gebaeude plz=".." strasse=".." hausnummer=".."> entries (agwr fields).

usage: hdb_service.py [--port 8096] [--dir DIR (default TEMP/heizungsdatenbank)] --user mitte:geheim:611 [--user ...]
"""
import argparse, base64, copy, glob, hashlib, os, re, secrets, tempfile, threading
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
REALM = 'Heizungsdatenbank'
ANLAGE = ['url', 'kehrgebiet', 'anlagennummer', 'partneranlagennummer', 'kundennummer']
DATENBLATT = ['url']
STANDORT = ['gwrcode', 'adresscode', 'subcode', 'objektnummer', 'nutzungseinheitenlaufnummer', 'giscode', 'adresscheck',
            'plz', 'plznummer', 'bezirk', 'bezirkkennziffer', 'gemeinde', 'gemeindekennziffer', 'ort', 'ortkennziffer',
            'bestimmungsort', 'hofname', 'strasse', 'strassekennziffer', 'hausnummer', 'stiege', 'tuer', 'hauptadresse',
            'objektfunktionkennziffer', 'objektfunktion', 'eigenschaftkennziffer', 'eigenschaft',
            'verfuegungsberechtigter', 'eigentuemer']
LOCK = threading.Lock()
USERS, NONCES = {}, set()


def text(e, path):
    x = e.find(path) if e is not None else None
    return (x.text or '').strip() if x is not None else ''


def given(e, path):
    x = e.find(path) if e is not None else None
    return x is not None and bool((x.text or '').strip() or len(x))


def put(e, name, value, order):
    """Sets a child's text; a new child goes where the type's field order puts it."""
    c = e.find(name)
    if c is None:
        pos = max([i + 1 for i, x in enumerate(e) if x.tag in order[:order.index(name)]], default=0)
        c = ET.Element(name)
        e.insert(pos, c)
    c.text = value


def element(tag, src):
    c = copy.deepcopy(src)
    c.tag, c.attrib = tag, {}
    for x in c.findall('client'):
        c.remove(x)
    return c


def norm(s):
    return re.sub(r'\s+', '', (s or '').casefold().replace('ß', 'ss').replace('str.', 'strasse'))


def same_address(a, b):
    return all(norm(text(a, f)) == norm(text(b, f)) and text(a, f) for f in ('plz', 'strasse', 'hausnummer'))


def when(s):
    """The request's time (xs:dateTime, or xs:date as its midnight) as local time; an empty one is the beginning."""
    m = re.match(r'(\d{4}-\d\d-\d\d)(T\d\d:\d\d:\d\d)?(\.\d+)?(Z|[+-]\d\d:\d\d)?', s or '')
    if not m:
        return datetime.min
    t = datetime.fromisoformat(m.group(1) + (m.group(2) or 'T00:00:00') + (m.group(4) or '').replace('Z', '+00:00'))
    return t.astimezone().replace(tzinfo=None) if t.tzinfo else t


class Service:
    def __init__(self, root, host, user, base):
        self.dir, self.user, self.url = os.path.join(root, host), user, base + '/' + host
        os.makedirs(os.path.join(self.dir, 'anlagen'), exist_ok=True)

    def file(self, nr):
        return os.path.join(self.dir, 'anlagen', re.sub(r'[^\w.-]', '_', nr) + '.xml')

    def entries(self):
        for f in sorted(glob.glob(os.path.join(self.dir, 'anlagen', '*.xml'))):
            yield ET.parse(f).getroot(), datetime.fromtimestamp(os.path.getmtime(f))

    def load(self, nr):
        return ET.parse(self.file(nr)).getroot() if nr and os.path.exists(self.file(nr)) else None

    def save(self, e, changed=True):
        f = self.file(text(e, 'anlage/anlagennummer'))
        t = os.path.getmtime(f) if not changed and os.path.exists(f) else None
        ET.ElementTree(e).write(f, encoding='utf-8', xml_declaration=True)
        if t:  # a test report is no change of the installation
            os.utime(f, (t, t))

    def register(self, name):
        f = os.path.join(self.dir, name)
        return list(ET.parse(f).getroot()) if os.path.exists(f) else None

    def foreign(self, e):
        kg = text(e, 'anlage/kehrgebiet')
        return kg and kg != self.user[1]

    # ---- operations: each returns the response's fields in the type's order ----

    def anlage(self, r):
        nr, kn, bs = text(r, 'anlagennummer'), text(r, 'kundennummer'), text(r, 'brennstoff')

        def hit(a):
            if nr:
                return text(a, 'anlagennummer') == nr
            if bs and text(a, 'brennstoff') != bs:
                return False
            if kn:
                return text(a, 'kundennummer') == kn and text(a, 'kehrgebiet') in ('', text(r, 'kehrgebiet') or self.user[1])
            return same_address(a.find('standort'), r)
        found = [element('anlage', e.find('anlage')) for e, _ in self.entries() if hit(e.find('anlage'))]
        return [('success', 'true'), ('anlage', found)] if found else fail('notFound', 'Keine Anlage gefunden')

    def anlageSpeichern(self, r):
        a = element('anlage', r)
        nr, kg, st = text(a, 'anlagennummer'), text(a, 'kehrgebiet') or self.user[1], a.find('standort')
        old = self.load(nr)
        if kg != self.user[1] or (old is not None and self.foreign(old)):
            return fail('invalidRequest', 'Anlage kann nicht gespeichert werden: ',
                        f'Sie haben keinen Zugriff auf diese Anlage (Kehrgebiet {text(old, "anlage/kehrgebiet") or kg})')
        missing = [f for f in ('brennstoff', 'status') if not text(a, f)] + \
                  ['standort/' + f for f in ('plz', 'ort', 'strasse', 'hausnummer') if not text(st, f)]
        if missing:
            return fail('invalidRequest', 'Anlagendaten unvollständig: ', 'es fehlt ' + ', '.join(missing))
        if not re.fullmatch(r'\d{4}', text(st, 'plz')):
            return fail('invalidRequest', 'Ungültige Postleitzahl: ', text(st, 'plz'))
        if nr and old is None and not re.fullmatch(r'\d{4}-\d{4}', nr):
            return fail('invalidRequest', 'Ungültige Anlagennummer: ', nr + ' (Form XXXX-YYYY)')
        if not nr and text(a, 'kundennummer'):
            same = [element('bestand', e.find('anlage')) for e, _ in self.entries()
                    if text(e, 'anlage/kundennummer') == text(a, 'kundennummer') and not self.foreign(e)
                    and text(e, 'anlage/brennstoff') == text(a, 'brennstoff')]
            if same:
                return fail('existingEntry', 'Anlage bereits vorhanden: ', 'Kundennummer ' + text(a, 'kundennummer'), [('bestand', same)])
        gis = self.register('gis.xml')
        if gis is not None:
            match = [x for x in gis if text(st, 'giscode') and text(x, 'giscode') == text(st, 'giscode') or same_address(x, st)]
            if not match:
                near = [element('adresse', x) for x in gis if norm(text(x, 'hausnummer')) == norm(text(st, 'hausnummer'))
                        and (text(x, 'plz') == text(st, 'plz') or norm(text(x, 'strasse')) == norm(text(st, 'strasse')))]
                return fail('gischeckFailed', 'Adresse im GIS nicht gefunden: ',
                            f'{text(st, "plz")} {text(st, "strasse")} {text(st, "hausnummer")}', [('adresse', near)])
            for x in match[0]:
                if x.tag in STANDORT:
                    put(st, x.tag, x.text, STANDORT)
        if not nr:
            prefix = text(st, 'plz')
            used = [int(m.group(1)) for m in (re.fullmatch(prefix + r'-(\d{4})', os.path.basename(f)[:-4])
                    for f in glob.glob(os.path.join(self.dir, 'anlagen', prefix + '-*.xml'))) if m]
            nr = f'{prefix}-{max(used, default=0) + 1:04d}'
        put(a, 'anlagennummer', nr, ANLAGE)
        put(a, 'kehrgebiet', kg, ANLAGE)
        put(a, 'url', f'{self.url}/anlage/{nr}', ANLAGE)
        e = old if old is not None else ET.Element('eintrag')
        for x in e.findall('anlage'):
            e.remove(x)
        e.insert(0, a)
        self.save(e)
        return [('success', 'true'), ('anlage', [a])]

    def anlageDatenblattSpeichern(self, r):
        d = element('anlagedatenblatt', r)
        nr = text(d, 'anlagennummer')
        e = self.load(nr)
        if e is None:
            return fail('notFound', 'Anlage nicht gefunden: ', nr)
        if self.foreign(e):
            return fail('invalidRequest', 'Datenblatt kann nicht gespeichert werden: ', f'Sie haben keinen Zugriff auf die Anlage {nr}')
        missing = [f for f in ('stand', 'heizkessel/fabrikat') if not given(d, f)]
        if missing:
            return fail('invalidRequest', 'Datenblatt unvollständig: ', 'es fehlt ' + ', '.join(missing))
        baujahr = text(d, 'heizkessel/baujahr')
        if baujahr and not (re.fullmatch(r'\d{4}', baujahr) and 1900 <= int(baujahr) <= datetime.now().year):
            return fail('invalidRequest', 'Ungültiges Baujahr des Heizkessels: ', baujahr)
        put(d, 'url', f'{self.url}/anlage/{nr}', DATENBLATT)
        for x in e.findall('anlagedatenblatt'):
            e.remove(x)
        e.insert(1, d)
        self.save(e)
        return [('success', 'true'), ('anlagennummer', nr), ('anlagedatenblatt', [d])]

    def anlageDatenblatt(self, r):
        nr = text(r, 'anlagennummer')
        e = self.load(nr)
        if e is None or e.find('anlagedatenblatt') is None:
            return fail('notFound', 'Kein Datenblatt zur Anlage: ', nr)
        a = e.find('anlage')
        return [('success', 'true'), ('kehrgebiet', text(a, 'kehrgebiet')), ('anlagennummer', nr),
                ('kundennummer', text(a, 'kundennummer')), ('anlagedatenblatt', [element('anlagedatenblatt', e.find('anlagedatenblatt'))])]

    def abgasmessung(self, r):
        nr, pb = text(r, 'anlagennummer'), r.find('pruefbericht')
        e = self.load(nr)
        if e is None:
            return fail('notFound', 'Anlage nicht gefunden: ', nr)
        if self.foreign(e):
            return fail('invalidRequest', 'Messung kann nicht gespeichert werden: ', f'Sie haben keinen Zugriff auf die Anlage {nr}')
        missing = [f for f in ('anlass', 'pruefdatum', 'prueforgan', 'messgeraetnummer', 'messwerte') if not given(pb, f)]
        if missing:
            return fail('invalidRequest', 'Prüfbericht unvollständig: ', 'es fehlt ' + ', '.join(missing))
        if when(text(pb, 'pruefdatum')) > datetime.now():
            return fail('invalidRequest', 'Ungültiger Prüfbericht: ', 'das Prüfdatum liegt in der Zukunft')
        n = len(e.findall('abgasmessung')) + 1
        e.append(element('abgasmessung', pb))
        self.save(e, changed=False)
        return [('success', 'true'), ('anlagennummer', nr), ('url', f'{self.url}/anlage/{nr}/abgasmessung/{n}'),
                ('pdf', f'Pruefbericht_{nr}_{n}.pdf')]

    def changed(self, r, tag, nogis):
        since, found = when(text(r, 'zeitpunkt')), []
        filters = [(f, text(r, f)) for f in ('gemeindekennziffer', 'plz', 'strassekennziffer') if text(r, f)]
        for e, t in self.entries():
            st = e.find('anlage/standort')
            if t >= since and not self.foreign(e) and (text(st, 'giscode') == '' if nogis else all(text(st, f) == v for f, v in filters)):
                found.append((t, text(e, 'anlage/anlagennummer'), text(e, 'anlage/kehrgebiet') or self.user[1]))
        offset = int(float(text(r, 'offset') or 0))
        items = []
        for t, nr, kg in sorted(found)[offset:offset + 500]:
            u = ET.Element(tag)
            for name, value in (('kehrgebiet', kg), ('anlagennummer', nr), ('zeitpunkt', t.isoformat(timespec='seconds'))):
                ET.SubElement(u, name).text = value
            items.append(u)
        return [('success', 'true'), (tag, items)]

    def updates(self, r):
        return self.changed(r, 'updated', False)

    def nogis(self, r):
        return self.changed(r, 'nogis', True)

    def agwr(self, r):
        nr = text(r, 'anlagennummer')
        e = self.load(nr)
        if e is None:
            return fail('notFound', 'Anlage nicht gefunden: ', nr)
        st = e.find('anlage/standort')
        found = [element('gebaeude', g) for g in self.register('agwr.xml') or []
                 if g.get('plz') == text(st, 'plz') and norm(g.get('strasse')) == norm(text(st, 'strasse')) and norm(g.get('hausnummer')) == norm(text(st, 'hausnummer'))]
        if not found:
            return fail('notFound', 'Keine Gebäudedaten im AGWR: ', f'{text(st, "plz")} {text(st, "strasse")} {text(st, "hausnummer")}')
        return [('success', 'true'), ('gebaeude', found)]


def fail(code, description, details='', more=()):
    error = ET.Element('error')
    for name, value in (('code', code), ('description', description), ('details', details)):
        ET.SubElement(error, name).text = value
    return [('success', 'false'), ('error', [error])] + list(more)


class Handler(BaseHTTPRequestHandler):
    protocol_version = 'HTTP/1.1'
    root = base = None

    def log_message(self, *args):
        pass

    def reply(self, status, body, headers=()):
        self.send_response(status)
        for h in (('Content-Type', 'text/xml; charset=utf-8'), ('Content-Length', str(len(body)))) + tuple(headers):
            self.send_header(*h)
        self.end_headers()
        self.wfile.write(body)

    def login(self, host):
        auth = self.headers.get('Authorization', '')
        if host.split('.')[0].replace('spielwiese-', '') in ('sbg', 'stmk'):
            if auth.startswith('Digest '):
                p = {k: a or b for k, a, b in re.findall(r'(\w+)=(?:"([^"]*)"|([^,\s]*))', auth[7:])}
                u = USERS.get(p.get('username'))
                h = lambda s: hashlib.md5(s.encode()).hexdigest()
                if u and p.get('nonce') in NONCES:
                    ha1, ha2 = h(f'{p["username"]}:{REALM}:{u[0]}'), h(f'{self.command}:{p.get("uri")}')
                    want = h(f'{ha1}:{p["nonce"]}:{p.get("nc")}:{p.get("cnonce")}:{p.get("qop")}:{ha2}') if p.get('qop') else h(f'{ha1}:{p["nonce"]}:{ha2}')
                    if p.get('response') == want:
                        return u
            nonce = secrets.token_hex(16)
            NONCES.add(nonce)
            challenge = f'Digest realm="{REALM}", nonce="{nonce}", qop="auth", algorithm=MD5'
        else:
            if auth.startswith('Basic '):
                name, _, pw = base64.b64decode(auth[6:]).decode('utf-8', 'replace').partition(':')
                if name in USERS and USERS[name][0] == pw:
                    return USERS[name]
            challenge = f'Basic realm="{REALM}"'
        self.reply(401, b'', [('WWW-Authenticate', challenge)])
        return None

    def do_GET(self):
        # the url of an installation (.../HOST/anlage/NR) or of a test report (.../abgasmessung/N): the stored data
        m = re.fullmatch(r'/([^/]+)/anlage/([^/]+)(?:/abgasmessung/(\d+))?', self.path)
        f = m and os.path.join(self.root, m.group(1), 'anlagen', re.sub(r'[^\w.-]', '_', m.group(2)) + '.xml')
        if not f or not os.path.exists(f):
            return self.reply(404, b'')
        e = ET.parse(f).getroot()
        part = e if not m.group(3) else (e.findall('abgasmessung')[int(m.group(3)) - 1:] or [None])[0]
        self.reply(200, ET.tostring(part, encoding='utf-8') if part is not None else b'')

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        path = self.path.strip('/')
        host, ns = path.split('/')[0], 'https://' + path + '/'
        user = self.login(host)
        if user is None:
            return
        try:
            request = ET.fromstring(body).find(f'{{{SOAP}}}Body')[0]
            op = request.tag.split('}')[-1][:-len('Request')]
            with LOCK:
                fields = getattr(Service(self.root, host, user, self.base), op)(request)
        except Exception as ex:  # not a request of this API
            fault = f'<s:Fault><faultcode>s:Client</faultcode><faultstring>{ex!r}</faultstring></s:Fault>'
            return self.reply(500, self.envelope(fault.replace('&', '&amp;')))
        response = ET.Element(f'{{{ns}}}{op}Response')
        for name, value in fields:
            for v in value if isinstance(value, list) else [value]:
                if isinstance(v, str):
                    ET.SubElement(response, name).text = v
                else:
                    v.tag = name
                    response.append(v)
        self.reply(200, self.envelope(ET.tostring(response, encoding='unicode')))

    @staticmethod
    def envelope(body):
        return f'<?xml version="1.0" encoding="utf-8"?><s:Envelope xmlns:s="{SOAP}"><s:Body>{body}</s:Body></s:Envelope>'.encode()


def main():
    ap = argparse.ArgumentParser(description=__doc__.split('\n')[0])
    ap.add_argument('--port', type=int, default=8096)
    ap.add_argument('--dir', default=os.path.join(tempfile.gettempdir(), 'heizungsdatenbank'))
    ap.add_argument('--user', action='append', default=[], help='NAME:PASSWORD:KEHRGEBIET')
    args = ap.parse_args()
    for u in args.user:
        name, pw, kg = u.split(':', 2)
        USERS[name] = (pw, kg)
    Handler.root, Handler.base = args.dir, f'http://127.0.0.1:{args.port}'
    ThreadingHTTPServer(('127.0.0.1', args.port), Handler).serve_forever()


if __name__ == '__main__':
    main()
