#!/usr/bin/env python3
"""Stand-in for the two web services the program calls, which cannot be reached here: the
WordPress.com public REST API (posts of a site, read/search) and the vendor's likes service
(/pribelix?operation=myposts|setlikes). It serves the sites, posts and tags of sites.json beside
it and keeps the likes in memory while it runs. Start: python3 stubs/webstub.py [port] (0 picks a
free port); it prints "port N". The program reaches it when PRIBELIX_HTTP_BASE is
http://127.0.0.1:N; the Chilkat.Http stand-in then names the intended host in X-Original-Host.
"""
import json, os, re, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

SITES = json.load(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "sites.json")))["sites"]
LIKES_PER_MONTH = 10
likes = {}  # email -> list of (site_id, post_id, "YYYY-MM")


def post_json(site, post):
    tags = {t: {"name": t, "slug": t.lower().replace(" ", "-"), "display_name": t} for t in post["tags"]}
    return {"ID": post["ID"], "site_ID": site["ID"], "title": post["title"], "tags": tags}


def envelope(code, body):
    return {"code": code, "headers": [], "body": body}


def site_posts(name, query):
    site = SITES.get(name)
    if site is None:
        return envelope(404, {"error": "unknown_blog", "message": "Unknown blog"})
    if site.get("api_disabled"):
        return envelope(403, {"error": "unauthorized", "message": "API calls to this blog have been disabled."})
    number, page = int(query.get("number", "20")), int(query.get("page", "1"))
    posts = site["posts"][(page - 1) * number:page * number]
    return envelope(200, {"found": len(site["posts"]), "posts": [post_json(site, p) for p in posts]})


def search(query):
    q = query.get("q", "").lower()
    number, offset = int(query.get("number", "20")), int(query.get("offset", "0"))
    found = [post_json(s, p) for s in SITES.values() for p in s["posts"]
             if q and (q in p["title"].lower() or any(q in t.lower() for t in p["tags"]))]
    return envelope(200, {"found": len(found), "posts": found[offset:offset + number]})


def vendor(query):
    email, operation = query.get("email", ""), query.get("operation", "")
    mine = likes.setdefault(email, [])
    if operation == "myposts":
        return {"code": "200", "message": "", "posts": [{"site_id": s, "post_id": p} for s, p, _ in mine]}
    if operation == "setlikes":
        site_id, post_id, month = int(query.get("siteid", "0")), int(query.get("postid", "0")), time.strftime("%Y-%m")
        if any(s == site_id and p == post_id for s, p, _ in mine):
            return {"code": "409", "message": "Likes were already requested for this post"}
        if sum(1 for *_, m in mine if m == month) >= LIKES_PER_MONTH:
            return {"code": "429", "message": "You have used your %d likes for this month" % LIKES_PER_MONTH}
        mine.append((site_id, post_id, month))
        return {"code": "200", "message": "Likes requested"}
    return {"code": "400", "message": "Unknown operation"}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}
        host = self.headers.get("X-Original-Host") or self.headers.get("Host", "")
        posts = re.fullmatch(r"/rest/v1\.2/sites/([^/]+)/posts/?", url.path)
        if host.startswith("vendor.") or url.path == "/pribelix":
            body = vendor(query)
        elif url.path.startswith("/wp-admin/rest-proxy"):
            body = {"ok": True}
        elif posts:
            body = site_posts(posts.group(1), query)
        elif url.path == "/rest/v1.2/read/search":
            body = search(query)
        else:
            self.send_error(404)
            return
        data = json.dumps(body).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8089), Handler)
    print("port", server.server_address[1], flush=True)
    server.serve_forever()
