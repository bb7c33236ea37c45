cd "$(mktemp -d)"
dotnet build "$OLDPWD/src" -o . || exit 1
trap 'kill $(jobs -p)' EXIT
python3 -m http.server 8080 2>/dev/null &
openssl req -x509 -newkey rsa -nodes -subj /CN=x -keyout k -out c 2>/dev/null
openssl s_server -accept 8443 -key k -cert c -www >/dev/null &
sleep 1
printf 'http://localhost:8080/\nhttps://localhost:8443/\n' >backend.txt
(sleep 3; echo http://localhost:8080/x >backend.txt; sleep 3; echo) | timeout 20 ./PulseConsole >o
r=$? p=0 f=0
t() { grep -q "$1" o && ((++p)) || ((++f)); }
((r)) && ((++f)) || t Started...
t '8080/ 200'
t '8443/ The SSL'
t '8080/x .*404'
cat o
echo "$p passed, $f failed"
((!f))
