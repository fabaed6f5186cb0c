#!/usr/bin/env python3
"""Stand-in for the update server: answers every GET with the newest version it was given.

Usage: python3 stubs/update_server.py PORT VERSION (listens on 127.0.0.1 only).
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT, VERSION = int(sys.argv[1]), sys.argv[2]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = VERSION.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
