#!/usr/bin/env python3
"""SMTP sink for the MAIL tests and runs, on 127.0.0.1 only: STARTTLS (or TLS on connect with --ssl),
AUTH PLAIN/LOGIN against --user/--password, and every accepted mail saved as <dir>/<n>.eml with its
envelope in X-Envelope-From / X-Envelope-To lines on top. Prints "READY <port>" when listening.
Python's smtpd module has neither STARTTLS nor AUTH, which MailKit's path needs."""
import argparse, base64, itertools, os, socketserver, ssl, subprocess, sys, threading

ap = argparse.ArgumentParser()
ap.add_argument('--port', type=int, default=0)
ap.add_argument('--dir', required=True)
ap.add_argument('--user', default='user')
ap.add_argument('--password', default='secret')
ap.add_argument('--ssl', action='store_true')
a = ap.parse_args()
os.makedirs(a.dir, exist_ok=True)
cert, key = os.path.join(a.dir, 'sink.crt'), os.path.join(a.dir, 'sink.key')
if not os.path.exists(cert):
    subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-keyout', key, '-out', cert,
                    '-days', '2', '-subj', '/CN=localhost'], check=True, capture_output=True)
ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
ctx.load_cert_chain(cert, key)
counter, lock = itertools.count(1), threading.Lock()


class Handler(socketserver.StreamRequestHandler):
    def setup(self):
        self.tls = a.ssl
        if self.tls:
            self.request = ctx.wrap_socket(self.request, server_side=True)
        super().setup()

    def send(self, line):
        self.wfile.write((line + '\r\n').encode())
        self.wfile.flush()

    def recv(self):
        line = self.rfile.readline()
        if not line:
            raise EOFError
        return line.decode('utf-8', 'replace').rstrip('\r\n')

    def auth(self, user, pw):
        ok = user == a.user and pw == a.password
        self.send('235 2.7.0 Authentication successful' if ok else '535 5.7.8 Authentication credentials invalid')
        return ok

    def handle(self):
        self.send('220 localhost ESMTP sink')
        authed, sender, rcpts = False, None, []
        try:
            while True:
                line = self.recv()
                cmd = line.split(' ', 1)[0].upper()
                arg = line[len(cmd):].strip()
                if cmd in ('EHLO', 'HELO'):
                    ext = ['AUTH PLAIN LOGIN', '8BITMIME'] + ([] if self.tls else ['STARTTLS'])
                    for e in ['localhost'] + ext:
                        self.send('250-' + e)
                    self.send('250 HELP')
                elif cmd == 'STARTTLS' and not self.tls:
                    self.send('220 2.0.0 Ready to start TLS')
                    self.request = ctx.wrap_socket(self.request, server_side=True)
                    self.rfile, self.wfile = self.request.makefile('rb'), self.request.makefile('wb')
                    self.tls = True
                elif cmd == 'AUTH':
                    mech, _, init = arg.partition(' ')
                    if mech.upper() == 'PLAIN':
                        if not init:
                            self.send('334 ')
                            init = self.recv()
                        parts = base64.b64decode(init).split(b'\0')
                        authed = self.auth(parts[1].decode(), parts[2].decode())
                    elif mech.upper() == 'LOGIN':
                        self.send('334 VXNlcm5hbWU6')
                        user = base64.b64decode(self.recv()).decode()
                        self.send('334 UGFzc3dvcmQ6')
                        authed = self.auth(user, base64.b64decode(self.recv()).decode())
                    else:
                        self.send('504 5.5.4 Unrecognized authentication type')
                elif cmd == 'MAIL':
                    if not authed:
                        self.send('530 5.7.0 Authentication required')
                        continue
                    sender, rcpts = arg.split(':', 1)[1].strip().split(' ')[0].strip('<>'), []
                    self.send('250 OK')
                elif cmd == 'RCPT':
                    rcpt = arg.split(':', 1)[1].strip().split(' ')[0].strip('<>')
                    if '@' not in rcpt:
                        self.send('501 5.1.3 Bad recipient address syntax')
                        continue
                    rcpts.append(rcpt)
                    self.send('250 OK')
                elif cmd == 'DATA':
                    self.send('354 End data with <CR><LF>.<CR><LF>')
                    data = []
                    while True:
                        l = self.rfile.readline()
                        if l in (b'.\r\n', b'.\n', b''):
                            break
                        data.append(l[1:] if l.startswith(b'..') else l)
                    with lock:
                        n = next(counter)
                    head = 'X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n' % (sender, ', '.join(rcpts))
                    tmp = os.path.join(a.dir, '%d.tmp' % n)
                    with open(tmp, 'wb') as f:
                        f.write(head.encode() + b''.join(data))
                    os.replace(tmp, os.path.join(a.dir, '%d.eml' % n))
                    self.send('250 OK queued as %d' % n)
                elif cmd in ('RSET', 'NOOP'):
                    self.send('250 OK')
                elif cmd == 'QUIT':
                    self.send('221 Bye')
                    return
                else:
                    self.send('502 5.5.2 Command not implemented')
        except (EOFError, ConnectionError, ssl.SSLError):
            pass


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


srv = Server(('127.0.0.1', a.port), Handler)
print('READY %d' % srv.server_address[1], flush=True)
srv.serve_forever()
