# Stand-in for the update server: answers GET /<name>/archive/refs/heads/<branch>.zip with ROOT/<name> zipped under <name>-<branch>/.
import http.server, io, os, re, sys, zipfile

root, port = sys.argv[1], int(sys.argv[2])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        m = re.fullmatch(r'/([^/]+)/archive/refs/heads/([^/]+)\.zip', self.path)
        folder = m and os.path.join(root, m[1])
        if not folder or not os.path.isdir(folder):
            return self.send_error(404)
        data = io.BytesIO()
        with zipfile.ZipFile(data, 'w') as z:
            for top, _, files in os.walk(folder):
                for name in files:
                    path = os.path.join(top, name)
                    z.write(path, f'{m[1]}-{m[2]}/' + os.path.relpath(path, folder))
        self.send_response(200)
        self.send_header('Content-Length', str(len(data.getvalue())))
        self.end_headers()
        self.wfile.write(data.getvalue())


http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
