#!/usr/bin/env python3
# Stands in for the maker's update service that GalvaRa calls at services.example.
"""Answers /getVersion.php?action=... and serves /files/<name> on 127.0.0.1.

GalvaRa reaches it through the proxy named in http_proxy, so request paths may be
absolute URLs (GET http://services.example/getVersion.php?... HTTP/1.1) or plain paths.
"""
import argparse
import os
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl, quote, unquote, urlsplit

BASE = "http://services.example/files/"
ARGS = None


def download_names():
    """Sorted names of the regular files in the download folder."""
    folder = ARGS.files
    if not folder or not os.path.isdir(folder):
        return []
    return sorted(n for n in os.listdir(folder) if os.path.isfile(os.path.join(folder, n)))


def answer_mail(params):
    """Appends one block (every parameter but action) to the mail file."""
    lines = ["%s: %s" % (k, v) for k, v in params if k != "action"]
    try:
        with open(ARGS.mail, "a", encoding="utf-8") as f:
            f.write("\n".join(lines) + "\n\n")
    except (OSError, TypeError):
        return "error"
    return "ok"


def answer_changelog():
    try:
        with open(ARGS.changelog, encoding="utf-8") as f:
            return f.read()
    except (OSError, TypeError):
        return "error"


def answer(params):
    action = dict(params).get("action", "")
    if action == "version":
        return ARGS.version
    if action == "upgradefiles":
        return "".join(BASE + quote(n) + "\n" for n in download_names())
    if action == "mail":
        return answer_mail(params)
    if action == "changelog":
        return answer_changelog()
    return "error"


class Handler(BaseHTTPRequestHandler):
    def send(self, status, body, ctype="text/plain; charset=utf-8"):
        self.send_response(status)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        parts = urlsplit(self.path)  # works for absolute URLs and plain paths
        path = parts.path
        if path == "/getVersion.php":
            params = parse_qsl(parts.query, keep_blank_values=True)
            self.send(200, answer(params).encode("utf-8"))
        elif path.startswith("/files/"):
            name = unquote(path[len("/files/"):])
            if name in download_names():
                with open(os.path.join(ARGS.files, name), "rb") as f:
                    self.send(200, f.read(), "application/octet-stream")
            else:
                self.send(404, b"not found")
        else:
            self.send(404, b"not found")


def main():
    global ARGS
    p = argparse.ArgumentParser(description=__doc__)
    p.add_argument("--port", type=int, required=True)
    p.add_argument("--version", required=True, help="newest version number offered")
    p.add_argument("--files", help="folder of download files")
    p.add_argument("--changelog", help="change-log text file (UTF-8)")
    p.add_argument("--mail", help="file the mails are appended to")
    ARGS = p.parse_args()
    server = HTTPServer(("127.0.0.1", ARGS.port), Handler)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    main()
