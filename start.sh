#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (8080 unless set): nginx in front, Mono's FastCGI
# server on $PORT+1 behind it. Runs in the foreground and stops both when it ends.
set -e
cd "$(dirname "$0")"
dotnet build src/fotogor.csproj -nologo -v q
PORT=${PORT:-8080}
run=$(mktemp -d)
chmod 755 "$run"
cat > "$run/nginx.conf" <<EOF
events {}
http {
	access_log off;
	server {
		listen 127.0.0.1:$PORT;
		root $PWD/src;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
			fastcgi_pass 127.0.0.1:$((PORT + 1));
		}
	}
}
EOF
trap 'exit 143' INT TERM
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
fastcgi-mono-server4 --applications=/:"$PWD/src" --socket=tcp:127.0.0.1:$((PORT + 1)) &
nginx -c "$run/nginx.conf" -p "$run" -e "$run/error.log" -g "daemon off; pid $run/nginx.pid;" &
echo "fotogor: http://127.0.0.1:$PORT/WebForm1.aspx"
wait -n
