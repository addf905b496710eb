#!/usr/bin/env python3
"""Stand-in for the licence service behind frmRegister (part 007). It is no licence server: it
reads the posted e-mail and key and always refuses them.

Usage: license_service.py [PORT]   (PORT 0 or none: any free port). Listens on 127.0.0.1 and
prints its address once it listens. Answers a POST of email=...&key=... with "refused", a request
without both with 400.
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = parse_qs(body)
        if form.get("email", [""])[0] and form.get("key", [""])[0]:
            self.answer(200, b"refused")
        else:
            self.answer(400, b"email and key are required")

    def answer(self, status, text):
        self.send_response(status)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(text)))
        self.end_headers()
        self.wfile.write(text)


server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print("http://127.0.0.1:%d/" % server.server_port, flush=True)
server.serve_forever()
