#!/usr/bin/env python3
# Stand-in for the maker's update server (see README): an HTTP proxy on 127.0.0.1 that answers a request for
# any URL with the file of the same name from a folder (stubs/updates/ unless named), or 404.
# Usage: update-server.py PORT [FOLDER]
import http.server, os, sys, urllib.parse

folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates")

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(folder, os.path.basename(urllib.parse.urlsplit(self.path).path))
        if not os.path.isfile(path):
            return self.send_error(404)
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

http.server.HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
