#!/usr/bin/env python3
"""Stand-in for the maker's servers, which can't be had here: its SOAP web services
WebServiceSociality (ManageUser, SaveImage4) and WebService1 (GetCountryCode) over HTTP, and its
SQL Server database beldanex_db over enough TDS for Mono's System.Data.SqlClient. Both serve one
SQLite file; uploaded images are kept as files beside it. Python 3 standard library only.

    python3 stubs/beldanex_server.py --db data/beldanex.db [--http-port 8731] [--tds-port 14330]
"""
import argparse
import base64
import datetime
import http.server
import os
import socketserver
import sqlite3
import struct
import threading
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape

NS = 'http://www.beldanex.example/'
SOAP = 'http://schemas.xmlsoap.org/soap/envelope/'
IMAGE_PAGE = 'www.beldanex.example/image.aspx?id='  # the gallery puts http:// before it
SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'beldanex_db.sql')
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # Latin1_General_CI_AS
PACKET_SIZE = 4096


def connect(path):
    db = sqlite3.connect(path, timeout=10, isolation_level=None)
    db.create_function('getdate', 0, lambda: datetime.datetime.now().isoformat(' ', 'milliseconds'))
    return db


def init_db(path):
    """The program's schema on a new file, then the stand-in's own tables."""
    db = connect(path)
    if not db.execute("select 1 from sqlite_master where name = 'topic'").fetchone():
        with open(SCHEMA) as schema:
            db.executescript(schema.read())
    db.executescript('''
        create table if not exists account (id integer primary key, hardware_key text unique not null);
        create table if not exists image (id integer primary key, account_id integer, keyword text, file text);
        create table if not exists country (prefix text primary key, country_code text);''')
    db.close()


# ---- web services ----

def account_id(db, key):
    """The account of a hardware key, registered when it is new; a missing key is the empty key."""
    db.execute('insert or ignore into account (hardware_key) values (?)', (key,))
    return db.execute('select id from account where hardware_key = ?', (key,)).fetchone()[0]


def manage_user(db, args, handler):
    return str(account_id(db, args.get('hardwareKey', '')))


def save_image(db, args, handler):
    account = account_id(db, args.get('hardwareKey', ''))
    keyword = args.get('keyword', '')
    image_id = db.execute('insert into image (account_id, keyword) values (?, ?)', (account, keyword)).lastrowid
    path = os.path.join(handler.server.images, '%d.jpg' % image_id)
    with open(path, 'wb') as f:
        f.write(base64.b64decode(args.get('image', '')))
    db.execute('update image set file = ? where id = ?', (path, image_id))
    db.execute('insert into topic (topic_id, topic, post, url) values (?, ?, 0, ?)', (account, keyword, IMAGE_PAGE + str(image_id)))
    return str(image_id)


def get_country_code(db, args, handler):
    row = db.execute("select country_code from country where ? like prefix || '%' order by length(prefix) desc",
                     (handler.client_address[0],)).fetchone()
    return row[0] if row else ''


SERVICES = {
    '/WebServiceSociality.asmx': {'ManageUser': manage_user, 'SaveImage4': save_image},
    '/WebService1.asmx': {'GetCountryCode': get_country_code},
}


class SoapHandler(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get('Content-Length', 0)))
        db = connect(self.server.db_path)
        try:
            call = ET.fromstring(body).find('{%s}Body' % SOAP)[0]
            method = call.tag.split('}')[-1]
            args = dict((child.tag.split('}')[-1], child.text or '') for child in call)
            result = SERVICES[self.path][method](db, args, self)
            status, xml = 200, '<{0}Response xmlns="{1}"><{0}Result>{2}</{0}Result></{0}Response>'.format(method, NS, escape(result))
        except Exception as e:
            status, xml = 500, '<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>' % escape(repr(e))
        finally:
            db.close()
        data = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body></soap:Envelope>' % (SOAP, xml)).encode()
        self.send_response(status)
        self.send_header('Content-Type', 'text/xml; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)


# ---- TDS ----

def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def us_varchar(text):
    return struct.pack('<H', len(text)) + text.encode('utf-16-le')


def token(kind, body):
    return bytes([kind]) + struct.pack('<H', len(body)) + body


def done(status, count, command=0):
    return b'\xfd' + struct.pack('<HHQ', status, command, count)


def prelogin():
    """VERSION, ENCRYPTION (not supported: the session stays in clear), INSTOPT, MARS."""
    options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b'\x02'), (0x02, b'\x00'), (0x04, b'\x00')]
    head, body = b'', b''
    for option, value in options:
        head += struct.pack('>BHH', option, len(options) * 5 + 1 + len(body), len(value))
        body += value
    return head + b'\xff' + body


def login_ack():
    return (token(0xE3, b'\x01' + b_varchar('beldanex_db') + b_varchar('master'))
            + token(0xE3, b'\x07\x05' + COLLATION + b'\x00')
            + token(0xE3, b'\x04' + b_varchar(str(PACKET_SIZE)) + b_varchar(str(PACKET_SIZE)))
            + token(0xAD, b'\x01' + bytes([0x74, 0, 0, 0x04]) + b_varchar('beldanex stand-in') + bytes([15, 0, 0, 0]))
            + done(0, 0))


def error(message):
    return token(0xAA, struct.pack('<IBB', 50000, 1, 16) + us_varchar(message) + b_varchar('beldanex') + b_varchar('') + struct.pack('<I', 1))


def result_set(names, rows):
    """A column of integers is bigint, of numbers float, else nvarchar (SQLite types each value, TDS each column)."""
    kinds = []
    for i in range(len(names)):
        values = [row[i] for row in rows if row[i] is not None]
        if values and all(type(v) is int for v in values):
            kinds.append('int')
        elif values and all(type(v) in (int, float) for v in values):
            kinds.append('float')
        else:
            kinds.append('text')
    out = b'\x81' + struct.pack('<H', len(names))
    for name, kind in zip(names, kinds):
        out += struct.pack('<IH', 0, 0x0001)
        out += {'int': b'\x26\x08', 'float': b'\x6d\x08'}.get(kind) or b'\xe7' + struct.pack('<H', 8000) + COLLATION
        out += b_varchar(name)
    for row in rows:
        out += b'\xd1'
        for value, kind in zip(row, kinds):
            if value is None:
                out += b'\xff\xff' if kind == 'text' else b'\x00'
            elif kind == 'int':
                out += b'\x08' + struct.pack('<q', value)
            elif kind == 'float':
                out += b'\x08' + struct.pack('<d', value)
            else:
                text = str(value).encode('utf-16-le')
                out += struct.pack('<H', len(text)) + text
    return out + done(0x0010, len(rows), 0xC1)


class TdsHandler(socketserver.BaseRequestHandler):
    def handle(self):
        self.db = connect(self.server.db_path)
        try:
            while True:
                kind, data = self.receive()
                if kind == 0x12:
                    self.send(prelogin())
                elif kind == 0x10:
                    self.send(login_ack())
                elif kind == 0x01:
                    headers = struct.unpack('<I', data[:4])[0]
                    self.send(self.batch(data[headers:].decode('utf-16-le')))
                elif kind == 0x06:
                    self.send(done(0x0020, 0))
                else:
                    break
        finally:
            self.db.close()

    def batch(self, sql):
        try:
            cursor = self.db.execute(sql)
            if cursor.description is None:
                return done(0x0010, max(cursor.rowcount, 0))
            return result_set([column[0] for column in cursor.description], cursor.fetchall())
        except sqlite3.Error as e:
            return error(str(e)) + done(0x0002, 0)

    def receive(self):
        """One message: its packets' payloads up to the one marked end of message."""
        data = b''
        while True:
            header = self.read(8)
            if len(header) < 8:
                return None, None
            kind, status, length = struct.unpack('>BBH', header[:4])
            data += self.read(length - 8)
            if status & 0x01:
                return kind, data

    def read(self, count):
        data = b''
        while len(data) < count:
            chunk = self.request.recv(count - len(data))
            if not chunk:
                break
            data += chunk
        return data

    def send(self, payload):
        size = PACKET_SIZE - 8
        for number, start in enumerate(range(0, len(payload), size)):
            part = payload[start:start + size]
            last = start + size >= len(payload)
            self.request.sendall(struct.pack('>BBHHBB', 0x04, 1 if last else 0, len(part) + 8, 0, (number + 1) % 256, 0) + part)


class TdsServer(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    parser = argparse.ArgumentParser(description=__doc__.split('\n\n')[0])
    parser.add_argument('--db', required=True)
    parser.add_argument('--http-port', type=int, default=8731)
    parser.add_argument('--tds-port', type=int, default=14330)
    options = parser.parse_args()
    init_db(options.db)
    tds = TdsServer(('127.0.0.1', options.tds_port), TdsHandler)
    web = http.server.ThreadingHTTPServer(('127.0.0.1', options.http_port), SoapHandler)
    for server in (tds, web):
        server.db_path = options.db
    web.images = os.path.join(os.path.dirname(os.path.abspath(options.db)), 'images')
    os.makedirs(web.images, exist_ok=True)
    threading.Thread(target=tds.serve_forever, daemon=True).start()
    print('beldanex stand-in: SOAP on 127.0.0.1:%d, TDS on 127.0.0.1:%d, data in %s' % (options.http_port, options.tds_port, options.db), flush=True)
    web.serve_forever()


if __name__ == '__main__':
    main()
