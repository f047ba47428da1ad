#!/bin/sh
# Stand-in for the InBody device side of the InBody service (EvmeVio.InbodyService.Console): sends one measurement for a user
# as the device does (POST /inbodyapi/setinbodydata), so that the desktop's Lookinbody interface
# (EvmeVio.Application.Interfaces.Lookinbody) finds it through /evmevio/inbody/checks/byUser/<id>/latest/fetch. The values are the ones
# given; body fat mass is worked out from weight and body fat %, the BMI from weight and height.
# Usage: inbody-device.sh <user id> <weight kg> <height cm> <body fat %> <muscle mass kg> <body water l> [host:port]
#        (default host 127.0.0.1:9999)
user="$1"; weight="$2"; height="$3"; fat="$4"; muscle="$5"; water="$6"; server="${7:-127.0.0.1:9999}"
[ -n "$water" ] || { echo "usage: $0 <user id> <weight kg> <height cm> <body fat %> <muscle mass kg> <body water l> [host:port]" >&2; exit 2; }
fatmass=$(awk -v w="$weight" -v p="$fat" 'BEGIN { printf "%.1f", w * p / 100 }')
bmi=$(awk -v w="$weight" -v h="$height" 'BEGIN { printf "%.1f", w / (h / 100) ^ 2 }')
stamp=$(date +%Y%m%d%H%M%S)
curl -sS -H 'Content-Type: application/json' "http://$server/inbodyapi/setinbodydata" -d "{
  \"EId\": \"SN-STANDIN\", \"Id\": \"$user\", \"DateTimes\": \"$stamp\",
  \"InBodyData\": [{ \"Name\": \"Stand-in\", \"User_id\": \"$user\", \"DateTimes\": \"$stamp\", \"EQUIP\": \"InBody570\",
    \"Wt\": \"$weight\", \"Ht\": \"$height\", \"BFM\": \"$fatmass\", \"PBF\": \"$fat\", \"BMI\": \"$bmi\", \"SMM\": \"$muscle\", \"TBW\": \"$water\" }]
}"
echo
