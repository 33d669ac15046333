#!/usr/bin/env python3
"""Stand-in for the supplier site that the product and brand collection pages read over HTTP.

Serves, from data.json and images/ beside it, on 127.0.0.1:PORT (the first argument):
  /cj/<category>.php?act=lists&page=N&classid=B&from=D&to=D  that category's products of brand B
      added between the dates (yyyy-MM-dd, either may be empty), two a page, in the feed format
      the collection page parses (image addresses start with \\u0031, which it replaces)
  /img/<name>             an image named by the feed (.jpg may be left off)
  /brand/list.js          the brand directory: name,brandid,companyid,addtime{especial}...
  /company/<id>/b10.js    the brands on one company's own site: name{especial}...
"""
import json, math, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlparse, parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, 'data.json'), encoding='utf-8') as f:
    DATA = json.load(f)
PAGE_SIZE = 2


def record(p):
    # Field order matters: the page takes each value from its start text to the next end text.
    return ('"itemid":%d,"detailurl":\\u0031/%d_s.jpg,"good_id":%d,"A1":"%s"price":%d,"model_curprice":%s,'
            '"v_pict_url":"_\\u0031/%d_l_.jpg","id":%d"store_available":%s,"store_num":%d,"brand_name":"%s","classid":%d,'
            '"description":"%s","weight":%s,"typeid":%d,"attrs":'
            'attr":\\u4efd\\u91cf,"value":"%s\\/,attr":\\u91cd\\u91cf,"value":"%s\\/,attr":\\u4fdd\\u8d28\\u671f,"value":"%s\\/,'
            'attr":\\u5143\\u6c14\\u4f53,"value":"%s\\/\\u5143,attr":\\u4f7f\\u7528\\u65b9\\u5f0f,"value":"%s\\/\\u4f7f\\u7528,') % (
        p['itemid'], p['itemid'], p['itemid'], p['date'], p['price'], p['curprice'], p['itemid'], p['price'],
        p['available'], p['stock'], brand_name(p['brand']), p['brand'], p['description'], p['kg'], p['brand'],
        p['grade'], p['weight'], p['life'], p['name'], p['use'])


def brand_name(brand):
    return DATA['brandnames'].get(str(brand), '')


def brands():
    return ''.join('%s,%d,%d,%s{especial}' % (b['name'], b['brandid'], b['companyid'], b['addtime']) for b in DATA['brands'])


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        parts = url.path.strip('/').split('/')
        if parts[0] == 'cj' and len(parts) == 2 and parts[1].endswith('.php') and q.get('act') == 'lists':
            items = [p for p in DATA['categories'].get(parts[1][:-4], [])
                     if (not q.get('classid') or str(p['brand']) == q['classid'])
                     and (not q.get('from') or p['date'] >= q['from']) and (not q.get('to') or p['date'] <= q['to'])]
            page = int(q.get('page', '1'))
            shown = items[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]
            body = 'MaxP:%d,"Findex":1;' % max(1, math.ceil(len(items) / PAGE_SIZE)) + ''.join(record(p) + 'id=' for p in shown)
            return self.send(body.encode('utf-8'), 'text/plain; charset=utf-8')
        if parts[0] == 'img' and len(parts) == 2:
            name = os.path.basename(parts[1])
            for path in (os.path.join(HERE, 'images', name), os.path.join(HERE, 'images', name + '.jpg')):
                if os.path.isfile(path):
                    with open(path, 'rb') as f:
                        return self.send(f.read(), 'image/jpeg')
        if url.path == '/brand/list.js':
            return self.send(brands().encode('utf-8'), 'application/javascript; charset=utf-8')
        if parts[0] == 'company' and len(parts) == 3 and parts[2] == 'b10.js' and parts[1] in DATA['companies']:
            body = ''.join(name + '{especial}' for name in DATA['companies'][parts[1]])
            return self.send(body.encode('utf-8'), 'application/javascript; charset=utf-8')
        self.send_error(404)

    def send(self, body, kind):
        self.send_response(200)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
