#!/usr/bin/env bash
# Starts the site through start.sh on a free port and talks to it as a browser does.
cd "$(dirname "$0")/.."
PORT=18080
while (exec 3<>/dev/tcp/127.0.0.1/$PORT || exec 3<>/dev/tcp/127.0.0.1/$((PORT + 1))) 2>/dev/null; do PORT=$((PORT + 2)); done
export PORT
bash start.sh > /tmp/fotogor-test.log 2>&1 &
pid=$!
trap 'kill $pid' EXIT
site=http://127.0.0.1:$PORT
for _ in $(seq 120); do curl -sf -o /dev/null $site/WebForm1.aspx && break; sleep 1; done
pass=0; fail=0
check() { if [ "$2" = "$3" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $1: got '$2', want '$3'"; fi; }
gif() { curl -s -o /dev/null -w '%{http_code} %{content_type}' "$site/$1"; }
field() { sed -n "s/.*id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$2"; }
foto() { sed -n 's/.*id="imgFoto" src="\([^"]*\)".*/\1/p' <<< "$1"; }
# press INDEX NAME VALUE: posts picture INDEX's form back as the button NAME reading VALUE; prints the status, the redirect and the page
press() {
	local page; page=$(curl -s "$site/WebForm2.aspx?index=$1")
	curl -s -w '%{http_code} %{redirect_url}\n' "$site/WebForm2.aspx?index=$1" --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE "$page")" \
		--data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION "$page")" --data-urlencode "$2=$3"
}

gallery=$(curl -s $site/WebForm1.aspx)
links=$(grep -o "href='[^']*'" <<< "$gallery" | sed "s/href='\(.*\)'/\1/")
srcs=($(grep -o "src='[^']*'" <<< "$gallery" | sed "s/src='\(.*\)'/\1/"))
n=$(ls src/big/*.gif | wc -l)
check "gallery links" "$links" "$(for ((i = 0; i < n; i++)); do echo "WebForm2.aspx?index=$i"; done)"
check "gallery files" "$(printf '%s\n' "${srcs[@]}" | sort)" "$(cd src && ls big/*.gif)"
for s in "${srcs[@]}"; do check "thumbnail $s" "$(gif "$s")" "200 image/gif"; done

for ((i = 0; i < n; i++)); do
	check "viewer $i" "$(foto "$(curl -s "$site/WebForm2.aspx?index=$i")")" "${srcs[i]}"
done
check "viewer without index" "$(foto "$(curl -s $site/WebForm2.aspx)")" "${srcs[0]}"

check "next" "$(press 0 btnileri İleri | tail -1)" "302 $site/WebForm2.aspx?index=1"
last=$(press $((n - 1)) btnileri İleri)
check "next on the last" "$(tail -1 <<< "$last") $(grep -c 'value="Son" id="btnileri"' <<< "$last")" "200  1"

check "previous" "$(press 1 btnGeri Geri | tail -1)" "302 $site/WebForm2.aspx?index=0"
first=$(press 0 btnGeri Geri)
check "previous on the first" "$(tail -1 <<< "$first") $(grep -c 'value="İlk" id="btnGeri"' <<< "$first") $(grep -c 'charset=utf-8' <<< "$first")" "200  1 1"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
