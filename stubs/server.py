# Stand-in for the vendor's web server, reached through http_proxy (the program's URLs name the vendor's hosts).
# /getNowTime.aspx answers the current time (yyyy-MM-dd HH:mm:ss); any other path is a file under this folder, else 404.
# Usage: python3 stubs/server.py PORT
import os, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, unquote

ROOT = os.path.dirname(os.path.abspath(__file__))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        path = unquote(urlparse(self.path).path)
        if path.lower() == "/getnowtime.aspx":
            body = time.strftime("%Y-%m-%d %H:%M:%S").encode()
        else:
            file = os.path.normpath(os.path.join(ROOT, path.lstrip("/")))
            if not file.startswith(ROOT + os.sep) or not os.path.isfile(file):
                self.send_error(404)
                return
            with open(file, "rb") as f:
                body = f.read()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
