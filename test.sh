#!/usr/bin/env bash
# Starts the site, checks each job with curl, stops the site; the last line counts the checks.
cd "$(dirname "$0")"
setsid ./start.sh > /tmp/testbradeno-site.log 2>&1 &
trap "kill -- -$! 2>/dev/null" EXIT
site=http://127.0.0.1:8080/PaymentGateway
address="$site/TestBRADENO.aspx?BROKERCODE=B01&BROKER_REFNO=R%231%202&TXNAMT=10.50&DATE=20261213&ACCTNO=A9"
reference='BRADENO#[0-9]{2}[A-Z]{3}[0-9]{10}'
passed=0 failed=0
check() { # name, pattern, text that must match it
    if grep -Eq -- "$2" <<< "$3"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi
}
fields() { grep -o 'id="[A-Z_]*" type="text"\( value="[^"]*\)\?' | sed -E 's/id="(.*)" type="text"( value=")?/\1=/' | tr '\n' ' '; }
hidden() { grep -o "id=\"$1\" value=\"[^\"]*" <<< "$form" | cut -d'"' -f4; }
until curl -sf -o /dev/null --max-time 60 "$address" || ((SECONDS > 60)); do sleep 1; done

form=$(curl -s "$address")
check "job 1: the fields show the address and a fresh reference" \
    "^BROKERCODE=B01 BROKER_REFNO=R#1 2 BANK_REFNO=$reference ACCTNO=A9 TXNAMT=10.50 DATE=20261213 STATUS= \$" "$(fields <<< "$form")"
check "job 1: missing keys leave their fields empty" \
    "^BROKERCODE=B01 BROKER_REFNO= BANK_REFNO=$reference ACCTNO= TXNAMT= DATE= STATUS= \$" \
    "$(curl -s "$site/TestBRADENO.aspx?BROKERCODE=B01" | fields)"

bank_refno=$(fields <<< "$form" | grep -Eo "$reference")
result=$(curl -sL -D - "$address" --data-urlencode "__VIEWSTATE=$(hidden __VIEWSTATE)" \
    --data-urlencode "__EVENTVALIDATION=$(hidden __EVENTVALIDATION)" -d BROKERCODE=B02 \
    --data-urlencode "BROKER_REFNO=R#1 2" --data-urlencode "BANK_REFNO=$bank_refno" -d ACCTNO=A9 \
    -d TXNAMT=10.50 -d DATE=20261213 --data-urlencode "STATUS=PAID & OK" -d btnSubmit=Submit | tr -d '\r')
check "job 2: Submit forwards the six posted values, URL-encoded" \
    "^Location: (http://[^/]*)?/PaymentGateway/ResultBRADENO\.aspx\?BROKERCODE=B02&BROKER_REFNO=R%231\+2&BANK_REFNO=${bank_refno/\#/%23}&TXNAMT=10\.50&DATE=20261213&STATUS=PAID\+%26\+OK\$" "$result"
check "job 2: the result page shows what it received" \
    "<body><p>BROKERCODE: B02</p><p>BROKER_REFNO: R#1 2</p><p>BANK_REFNO: $bank_refno</p><p>TXNAMT: 10.50</p><p>DATE: 20261213</p><p>STATUS: PAID &amp; OK</p></body>" \
    "$(tr -d '\n' <<< "$result")"

echo "$passed passed, $failed failed"
((failed == 0))
