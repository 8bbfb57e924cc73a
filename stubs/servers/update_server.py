#!/usr/bin/env python3
# Stands in for the program's update server that 008's Alsavex_Updater asks (UpdatePresenter ->
# Alsavex_Updater.ReadWebFile / DoUpdate; reached from Help > check for update through
# MainPresenter.TestForUpdate -> PVDBViewLoader.UpdateProgramAndDB, and at start). On 127.0.0.1 only.
#  - The status request: GET <any path>?ProgrammTyp=pvsol_exe&ProgrammID=..&ProgrammVersion=a.b.c.d
#    &DBVersion=x.y&DBDate=<seconds since 1970>&Sprache=.. is answered from the version list in
#    update_data.json with the XML ReadWebFile reads:
#      <response><software_uptodate/><software_avail/><newver_on_server/><folder_on_server/>
#      <ShowUpdateDBChanges/><installation_file/><newver_on_version/></response>
#    software_avail = 1: a newer release with the same major version is listed (a free release);
#      newver_on_server is its download URL.
#    ShowUpdateDBChanges = 1: a release with a higher major version is listed (a paid upgrade);
#      installation_file is the program's info_url.
#    software_uptodate = 1: no free release, and the newest database listed is newer than the one
#      sent (higher version, or the same version with a later date); folder_on_server is its
#      download URL, newver_on_version its version and date. All three 0: nothing to update.
#    An unknown ProgrammID or a request without ProgrammVersion gets 400.
#  - GET /downloads/<name>: a database of the list: the product database named by database_source
#    (a path in this checkout; or the file given as second argument) stamped with the entry's
#    version and date (its DBVersion row). There are no program installers here: other names 404.
#   python3 stubs/servers/update_server.py PORT [DATABASE_FILE]
import datetime
import json
import os
import shutil
import sqlite3
import sys
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
ROOT = os.path.abspath(os.path.join(HERE, "..", ".."))
DATA = os.path.join(HERE, "update_data.json")


def version_tuple(text):
    return tuple(int(p) for p in text.split("."))


def unix_time(text):
    """Seconds since 1970 of a date as the program counts them (local time taken as is)."""
    return int((datetime.datetime.fromisoformat(text) - datetime.datetime(1970, 1, 1)).total_seconds())


def database_file_name(db):
    return "WBPro_%s_%s.sdf" % (db["version"], db["date"][:10].replace("-", ""))


def make_database(source, db):
    """The bytes of the product database, stamped with the version and date of the list's entry."""
    major, minor = version_tuple(db["version"])[:2]
    updated = datetime.datetime.fromisoformat(db["date"]).strftime("%Y-%m-%d %H:%M:%S.000")
    with tempfile.TemporaryDirectory() as folder:
        path = os.path.join(folder, database_file_name(db))
        shutil.copyfile(source, path)
        connection = sqlite3.connect(path)
        with connection:
            connection.execute("UPDATE DBVersion SET Version = ?, MinorVersion = ?, UpdatedAt = ?", (major, minor, updated))
        connection.close()
        with open(path, "rb") as f:
            return f.read()


def status(data, q, base_url):
    releases = data["programs"][q["ProgrammID"]]
    current = version_tuple(q["ProgrammVersion"])
    newer = sorted((r for r in releases["releases"] if version_tuple(r["version"]) > current),
                   key=lambda r: version_tuple(r["version"]))
    free = [r for r in newer if version_tuple(r["version"])[0] == current[0]]
    paid = [r for r in newer if version_tuple(r["version"])[0] > current[0]]
    db = max(data["databases"], key=lambda d: (version_tuple(d["version"]), d["date"]))
    sent_db = (version_tuple(q.get("DBVersion") or "0"), int(q.get("DBDate") or 0))
    db_newer = not free and (version_tuple(db["version"]), unix_time(db["date"])) > sent_db
    answer = {
        "software_uptodate": "1" if db_newer else "0",
        "software_avail": "1" if free else "0",
        "newver_on_server": base_url + "/downloads/" + free[-1]["file"] if free else "",
        "folder_on_server": base_url + "/downloads/" + database_file_name(db),
        "ShowUpdateDBChanges": "1" if paid else "0",
        "installation_file": releases.get("info_url", "") if paid else "",
        "newver_on_version": ("%s (%s)" % (db["version"], db["date"][:10])) if db_newer
        else (free or paid or [{"version": ""}])[-1]["version"],
    }
    return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<response>%s</response>\n" % "".join(
        "<%s>%s</%s>" % (k, v.replace("&", "&amp;").replace("<", "&lt;"), k) for k, v in answer.items())


class Handler(BaseHTTPRequestHandler):
    source = None

    def do_GET(self):
        url = urlsplit(self.path)
        with open(DATA, encoding="utf-8") as f:
            data = json.load(f)
        if url.path.startswith("/downloads/"):
            dbs = [d for d in data["databases"] if database_file_name(d) == os.path.basename(url.path)]
            if not dbs:
                self.send_error(404)
                return
            self.reply(make_database(self.source, dbs[0]), "application/octet-stream")
            return
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        if q.get("ProgrammID") not in data["programs"] or not q.get("ProgrammVersion"):
            self.send_error(400, "unknown ProgrammID or no ProgrammVersion")
            return
        base_url = "http://%s" % self.headers.get("Host", "127.0.0.1:%d" % self.server.server_port)
        self.reply(status(data, q, base_url).encode("utf-8"), "text/xml; charset=utf-8")

    def reply(self, body, content_type):
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8096
    with open(DATA, encoding="utf-8") as f:
        Handler.source = sys.argv[2] if len(sys.argv) > 2 else os.path.join(ROOT, json.load(f)["database_source"])
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
