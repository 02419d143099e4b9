#!/usr/bin/env python3
"""Stand-in for the program's update server (videocatalog.example), which cannot be reached
from here. It answers /app/latest_version.php with the latest version it was started with, and
404 elsewhere. The program reaches it as a proxy (http_proxy), so a request names the full URL.

Usage: update_server.py LATEST_VERSION PORT
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlsplit

latest, port = sys.argv[1], int(sys.argv[2])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        if urlsplit(self.path).path != "/app/latest_version.php":
            self.send_error(404)
            return
        body = latest.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


HTTPServer(("127.0.0.1", port), Handler).serve_forever()
