#!/usr/bin/env python3
"""Stand-in for the maker's suggestion server that the admin dashboard posts to.

On 127.0.0.1:PORT (the first argument) it takes POST /Ajax/SendKJ.aspx with the form fields memo, ip
and code (URL-encoded as gb2312), appends each suggestion to the file named by the second argument,
and answers a short text that the dashboard shows.
"""
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != '/Ajax/SendKJ.aspx':
            return self.send_error(404)
        body = self.rfile.read(int(self.headers.get('Content-Length', '0'))).decode('ascii', 'replace')
        form = {k: v[0] for k, v in parse_qs(body, encoding='gb2312').items()}
        with open(sys.argv[2], 'a', encoding='utf-8') as log:
            log.write('%s\t%s\t%s\n' % (form.get('code', ''), form.get('ip', ''), form.get('memo', '').replace('\n', ' ')))
        answer = ('感谢您的建议，编号 %s 已收到。' % form.get('code', '')).encode('utf-8')
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain; charset=utf-8')
        self.send_header('Content-Length', str(len(answer)))
        self.end_headers()
        self.wfile.write(answer)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
