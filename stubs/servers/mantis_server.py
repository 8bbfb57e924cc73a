#!/usr/bin/env python3
# Stands in for the Mantis bug tracker's SOAP API (MantisConnect, api/soap/mantisconnect.php) that
# 005's ALSAVEX_Mantis calls through MantisConnectPortTypeClient when the program files a crash
# report (008: Program.HandleException -> FormError). SOAP 1.1, rpc style, on 127.0.0.1 only; the
# operation is the first element of the body, its parts are read by name (references href="#id"
# to multiRef elements are followed). Users, projects and the severity list come from
# mantis_data.json; issues and attachments are kept in the folder given as second argument
# (default: mantis_store beside this script):
#   issue_<id>.json            the IssueData fields sent, the date submitted and the attachments
#   issue_<id>/<att id>_<name> the bytes of each attachment
# Operations: mc_version, mc_enum_severities, mc_issue_add (new id = highest id given so far + 1),
# mc_issue_get, mc_issue_delete, mc_issue_attachment_add (returns the attachment's id).
# A wrong user name or password, an unknown project or issue give a SOAP fault, as Mantis does.
# Replies carry SOAP encoding's xsi:type on each value, in the shape the WCF client under Mono
# reads: the parts in the service's namespace, the items of an array named by their type.
#   python3 stubs/servers/mantis_server.py PORT [STORE_FOLDER]
import base64
import datetime
import json
import os
import shutil
import sys
import threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

HERE = os.path.dirname(os.path.abspath(__file__))
DATA = os.path.join(HERE, "mantis_data.json")
XSI_NIL = "{http://www.w3.org/2001/XMLSchema-instance}nil"
# The fields of IssueData in the order of the service's schema (as far as the client knows them).
ISSUE_FIELDS = ["id", "view_state", "project", "category", "priority", "severity", "status", "reporter",
                "summary", "version", "reproducibility", "projection", "eta", "resolution", "description"]
LOCK = threading.Lock()


class Fault(Exception):
    pass


def local(tag):
    return tag.rsplit("}", 1)[-1]


def value(el, refs):
    """A part's value: text for a simple element, a dict for a struct such as ObjectRef."""
    href = el.get("href", "")
    if href.startswith("#"):
        el = refs[href[1:]]
    if el.get(XSI_NIL) == "true":
        return None
    children = list(el)
    if not children:
        return el.text or ""
    return {local(c.tag): value(c, refs) for c in children}


def encode(name, v):
    """One element of the reply in SOAP encoding: integers, strings and ObjectRef/AccountData structs."""
    if v is None or v == "":
        return ""
    if isinstance(v, dict):
        inner = "".join(encode(k, v[k]) for k in ("id", "name") if v.get(k) not in (None, ""))
        return "<%s>%s</%s>" % (name, inner, name)
    if name == "id":
        return '<id xsi:type="xsd:integer">%s</id>' % escape(str(v))
    return '<%s xsi:type="xsd:string">%s</%s>' % (name, escape(str(v)), name)


class Tracker:
    def __init__(self, store):
        self.store = store
        os.makedirs(store, exist_ok=True)
        with open(DATA, encoding="utf-8") as f:
            self.data = json.load(f)

    def login(self, username, password):
        for user in self.data["users"]:
            if user["name"] == username and user["password"] == password:
                return user
        raise Fault("Access denied")

    def issue_file(self, issue_id):
        return os.path.join(self.store, "issue_%d.json" % int(issue_id or 0))

    def load(self, issue_id):
        path = self.issue_file(issue_id)
        if not os.path.exists(path):
            raise Fault("Issue '%s' does not exist." % issue_id)
        with open(path, encoding="utf-8") as f:
            return json.load(f)

    def save(self, issue):
        with open(self.issue_file(issue["id"]), "w", encoding="utf-8") as f:
            json.dump(issue, f, ensure_ascii=False, indent=1)

    def next_id(self, name):
        """Ids are never given twice, also after a delete: the last one is kept in the store."""
        path = os.path.join(self.store, "last_ids.json")
        ids = json.load(open(path)) if os.path.exists(path) else {}
        ids[name] = ids.get(name, 0) + 1
        with open(path, "w") as f:
            json.dump(ids, f)
        return ids[name]

    def mc_version(self):
        return '<return xsi:type="xsd:string">%s</return>' % escape(self.data["version"])

    def mc_enum_severities(self, username, password):
        self.login(username, password)
        items = "".join('<ObjectRef xsi:type="tns:ObjectRef">%s%s</ObjectRef>'
                        % (encode("id", s["id"]), encode("name", s["name"])) for s in self.data["severities"])
        return ('<return xsi:type="SOAP-ENC:Array" SOAP-ENC:arrayType="tns:ObjectRef[%d]">%s</return>'
                % (len(self.data["severities"]), items))

    def mc_issue_add(self, username, password, issue):
        self.login(username, password)
        project = (issue.get("project") or {}).get("id")
        if not any(str(p["id"]) == str(project) for p in self.data["projects"]):
            raise Fault("Project '%s' does not exist." % project)
        stored = {k: issue.get(k) for k in ISSUE_FIELDS}
        stored["id"] = self.next_id("issue")
        stored["date_submitted"] = datetime.datetime.now().isoformat(timespec="seconds")
        stored["attachments"] = []
        self.save(stored)
        return '<return xsi:type="xsd:integer">%d</return>' % stored["id"]

    def mc_issue_get(self, username, password, issue_id):
        self.login(username, password)
        issue = self.load(issue_id)
        return '<return xsi:type="tns:IssueData">%s</return>' % "".join(encode(k, issue.get(k)) for k in ISSUE_FIELDS)

    def mc_issue_delete(self, username, password, issue_id):
        self.login(username, password)
        self.load(issue_id)
        os.remove(self.issue_file(issue_id))
        shutil.rmtree(os.path.join(self.store, "issue_%d" % int(issue_id)), ignore_errors=True)
        return '<return xsi:type="xsd:boolean">true</return>'

    def mc_issue_attachment_add(self, username, password, issue_id, name, file_type, content):
        self.login(username, password)
        issue = self.load(issue_id)
        attachment_id = self.next_id("attachment")
        folder = os.path.join(self.store, "issue_%d" % int(issue_id))
        os.makedirs(folder, exist_ok=True)
        data = base64.b64decode(content or "")
        file_name = "%d_%s" % (attachment_id, os.path.basename(name))
        with open(os.path.join(folder, file_name), "wb") as f:
            f.write(data)
        issue["attachments"].append({"id": attachment_id, "filename": name, "file_type": file_type,
                                     "size": len(data), "file": "issue_%d/%s" % (int(issue_id), file_name)})
        self.save(issue)
        return '<return xsi:type="xsd:integer">%d</return>' % attachment_id


ENVELOPE = ('<?xml version="1.0" encoding="UTF-8"?>'
            '<SOAP-ENV:Envelope SOAP-ENV:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/"'
            ' xmlns:SOAP-ENV="http://schemas.xmlsoap.org/soap/envelope/"'
            ' xmlns:xsd="http://www.w3.org/2001/XMLSchema"'
            ' xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"'
            ' xmlns:SOAP-ENC="http://schemas.xmlsoap.org/soap/encoding/"'
            ' xmlns:tns="http://futureware.biz/mantisconnect">'
            '<SOAP-ENV:Body>%s</SOAP-ENV:Body></SOAP-ENV:Envelope>')


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tracker = None

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        status = 200
        try:
            soap_body = next(e for e in ET.fromstring(body).iter() if local(e.tag) == "Body")
            refs = {e.get("id"): e for e in soap_body.iter() if e.get("id")}
            call = next(e for e in soap_body if local(e.tag).startswith("mc_"))
            operation = local(call.tag)
            method = getattr(self.tracker, operation, None)
            if method is None:
                raise Fault("Operation '%s' is not supported." % operation)
            parts = {local(p.tag): value(p, refs) for p in call}
            with LOCK:
                result = method(**parts)
            reply = ('<%sResponse xmlns="http://futureware.biz/mantisconnect">%s</%sResponse>'
                     % (operation, result, operation))
        except Exception as e:  # a fault for every failure, as a SOAP server answers
            status = 500
            reply = ("<SOAP-ENV:Fault><faultcode>SOAP-ENV:Client</faultcode><faultstring>%s</faultstring>"
                     "</SOAP-ENV:Fault>" % escape(str(e) or type(e).__name__))
        data = (ENVELOPE % reply).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8095
    Handler.tracker = Tracker(sys.argv[2] if len(sys.argv) > 2 else os.path.join(HERE, "mantis_store"))
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
