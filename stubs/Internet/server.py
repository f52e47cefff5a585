#!/usr/bin/env python3
"""Stand-in for the web server that GameLevel.isInternetConnection asks before each ad: it answers
every request with 200. The game reaches it through .NET's http_proxy setting:
    python3 stubs/Internet/server.py 8642 &
    http_proxy=http://127.0.0.1:8642 ALSOFT_DRIVERS=null dotnet run --project OkraglaFortuna.csproj
"""
import http.server
import sys


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()

    def log_message(self, *args):
        pass


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
http.server.ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
