#!/bin/sh
# Stand-in for the InBody device side of the InBody service (080): sends one measurement for a user
# as the device does (POST /inbodyapi/setinbodydata), so that the desktop's Lookinbody interface
# (014) finds it through /evmevio/inbody/checks/byUser/<id>/latest/fetch.
# Usage: inbody-device.sh <user id> [weight] [host:port]   (default weight 80.5, host 127.0.0.1:9999)
user="$1"; weight="${2:-80.5}"; server="${3:-127.0.0.1:9999}"
[ -n "$user" ] || { echo "usage: $0 <user id> [weight] [host:port]" >&2; exit 2; }
stamp=$(date +%Y%m%d%H%M%S)
curl -sS -H 'Content-Type: application/json' "http://$server/inbodyapi/setinbodydata" -d "{
  \"EId\": \"SN-STANDIN\", \"Id\": \"$user\", \"DateTimes\": \"$stamp\",
  \"InBodyData\": [{ \"Name\": \"Stand-in\", \"User_id\": \"$user\", \"DateTimes\": \"$stamp\", \"EQUIP\": \"InBody570\",
    \"Wt\": \"$weight\", \"BFM\": \"18.2\", \"PBF\": \"22.6\", \"BMI\": \"24.1\", \"SMM\": \"35.4\", \"TBW\": \"45.6\" }]
}"
echo
