#!/usr/bin/env bash
# Runs Update.exe as a user does: the update job against the stand-in server, then the fallback with no server.
cd "$(dirname "$0")/.."
dotnet build src -c Release -nologo -v q >/dev/null || { echo "build failed"; exit 1; }
t=$(mktemp -d)
passed=0 failed=0
check() { local d=$1; shift; if "$@"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $d"; fi; }
port() { python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }
app() {
    mkdir $t/app; cp src/bin/Release/net48/Update.exe* $t/app
    sed -i "s#\"http[^\"]*/bicupdate/#\"http://127.0.0.1:$1/bicupdate/#" $t/app/Update.exe.config
}
run() {
    (cd $t/app && MONO_IOMAP=all xvfb-run -a mono Update.exe); rc=$?
    for i in $(seq 20); do [ -e $t/app/iniciado ] && break; sleep 0.5; done
}
# bic.exe: deixa a marca "iniciado" na sua pasta
echo 'class P { static void Main() { System.IO.File.WriteAllText(System.AppDomain.CurrentDomain.BaseDirectory + "/iniciado", ""); } }' > $t/bic.cs
mcs -out:$t/bic.exe $t/bic.cs || exit 1

p=$(port)
mkdir -p $t/srv/bicupdate/sub; cp $t/bic.exe $t/srv/bicupdate
echo a > $t/srv/bicupdate/a.txt; echo b > $t/srv/bicupdate/sub/b.txt
python3 stubs/update_server.py $t/srv $p & srv=$!
app $p; echo old > $t/app/bic.exe; mkdir $t/app/bicupdate-master; touch $t/app/bicupdate-master/stale
run; kill $srv
check "update: exit code 0" [ $rc = 0 ]
check "update: file copied" cmp $t/app/a.txt $t/srv/bicupdate/a.txt
check "update: subfolder's file copied" cmp $t/app/sub/b.txt $t/srv/bicupdate/sub/b.txt
check "update: bic.exe is the served one" cmp $t/app/bic.exe $t/bic.exe
check "update: bic.exe started" [ -e $t/app/iniciado ]
check "update: bic.zip and the stale folder gone" [ ! -e $t/app/bic.zip -a ! -e $t/app/bicupdate-master/stale ]

rm -rf $t/app; app $(port); cp $t/bic.exe $t/app; echo c > $t/app/c.txt
run
check "fallback: exit code 0" [ $rc = 0 ]
check "fallback: bic.exe started" [ -e $t/app/iniciado ]
check "fallback: bic.exe unchanged" cmp $t/app/bic.exe $t/bic.exe
check "fallback: file unchanged" grep -qx c $t/app/c.txt
rm -rf $t
echo "$passed passed, $failed failed"
[ $failed = 0 ]
