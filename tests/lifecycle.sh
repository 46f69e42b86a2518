#!/usr/bin/env bash
# Starts the page with start.sh and checks the trace of each job: the first request and a postback
# of Button1. Prints "N passed, N failed" last and fails when any check fails.
set -u
cd "$(dirname "$0")/.."
url=http://127.0.0.1:8080/LifeCyclePage.aspx
./start.sh > /tmp/lifecycle-start.log 2>&1 &
server=$!
trap 'kill $server' EXIT
# The first request compiles the page, so it takes some seconds.
for i in $(seq 120); do curl -sf -o /dev/null $url && break; sleep 1; done

passed=0 failed=0

# The lines that the handlers write before the markup, in the order they ran.
trace() {
    head -n 1 <<< "$1" | sed 's/<!DOCTYPE.*//; s|<br */>|\n|g'
}

expected() {
    cat <<LINES
in Page_PreInit - beginning of Page initialization
in Button1_Init
in Page_InitComplete - initialization of Page and its controls is complete
in Page_PreLoad - ViewState and PostBack data have been processed and loaded into controls
in Page_Load for $1
in Button1_Load - Button loaded into Page
====================
$2====================
in Page_LoadComplete

page type is lifecyclepage_aspx
derived from LifeCycle.LifeCyclePage
derived from System.Web.UI.Page

in Button1_PreRender
in Page_PreRenderComplete
in Page_SaveStateComplete
LINES
}

check() {
    if [ "$2" = "$3" ]; then
        passed=$((passed + 1)); echo "ok: $1"
    else
        failed=$((failed + 1)); echo "FAIL: $1"; diff <(echo "$2") <(echo "$3")
    fi
}

field() {
    sed -n "s/.*name=\"$1\" id=\"$1\" value=\"\([^\"]*\)\".*/\1/p" <<< "$2"
}

page=$(curl -s $url)
# The trace, then the count of markup lines that hold form1 and Button1.
markup=$(grep -c -e 'id="form1"' -e 'name="Button1"' <<< "$page")
check "first request shows the initial trace and the form" "$(expected "initial get request" "")
2" "$(trace "$page")
$markup"

# What a browser posts when Button1 is clicked.
back=$(curl -s --data-urlencode "__VIEWSTATE=$(field __VIEWSTATE "$page")" \
    --data-urlencode "__EVENTVALIDATION=$(field __EVENTVALIDATION "$page")" \
    --data-urlencode "Button1=Post back" $url)
check "postback runs Button1_Click after Button1's load" "$(expected PostBack "in Button1_Click
")" "$(trace "$back")"

echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
