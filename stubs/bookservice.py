#!/usr/bin/env python3
"""Stand-in for the author's book web service and update server (api.bookservice.example), which
cannot be reached here. It listens on 127.0.0.1 and is reached through the standard proxy setting
(http_proxy=http://127.0.0.1:PORT), so requests arrive with the full address in the request line.

Usage: bookservice.py PORT DATA_FOLDER

DATA_FOLDER holds catalog.txt (one book a line: id, name, author, separated by tabs), each book's
project ID.book and cover ID.jpg, and EBookUpdate.xml.
  GET /webserver.aspx?key=K   one record per book whose name or author contains K
  GET /webserver.aspx?id=ID   {"result":"DOWNLOAD-URL"} for that book
  GET /books/ID.book, /covers/ID.jpg, /EBookUpdate.xml   the files themselves
"""
import os
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit

DATA = sys.argv[2] if len(sys.argv) > 2 else "."


def catalog():
    with open(os.path.join(DATA, "catalog.txt"), encoding="utf-8") as f:
        return [line.rstrip("\r\n").split("\t") for line in f if line.strip()]


class Handler(BaseHTTPRequestHandler):
    def send(self, body, ctype="text/plain; charset=utf-8", status=200):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        url = urlsplit(self.path)
        host = url.netloc or self.headers.get("Host", "api.bookservice.example")
        base = "http://%s" % host
        query = parse_qs(url.query)
        if url.path == "/webserver.aspx" and "key" in query:
            key = query["key"][0]
            records = ['{"bookid":"%s","logo":"%s/covers/%s.jpg","bookname":"%s","author":"%s"}'
                       % (bid, base, bid, name, author)
                       for bid, name, author in catalog() if key in name or key in author]
            return self.send(("[" + ",".join(records) + "]").encode("utf-8"))
        if url.path == "/webserver.aspx" and "id" in query:
            bid = query["id"][0]
            if any(row[0] == bid for row in catalog()):
                return self.send(('{"result":"%s/books/%s.book"}' % (base, bid)).encode("utf-8"))
            return self.send(b'{"result":""}')
        files = {"/books/": "application/octet-stream", "/covers/": "image/jpeg", "/": "text/xml"}
        for prefix, ctype in files.items():
            name = url.path[len(prefix):]
            if url.path.startswith(prefix) and name and "/" not in name:
                path = os.path.join(DATA, name)
                if os.path.isfile(path):
                    with open(path, "rb") as f:
                        return self.send(f.read(), ctype)
        self.send(b"not found", status=404)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
