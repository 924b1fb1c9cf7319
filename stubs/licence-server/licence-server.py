#!/usr/bin/env python3
"""Stand-in for the maker's licence and shop server, on 127.0.0.1: it refuses every activation key
(POST /activate answers 403), and its purchase page says that nothing can be bought here.
Usage: licence-server.py PORT"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, text):
        body = text.encode()
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.answer(200, "<h1>Nothing can be bought here.</h1><p>This is a stand-in for the shop.</p>")

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.path == "/activate":
            self.answer(403, "refused")
        else:
            self.answer(404, "not found")


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
