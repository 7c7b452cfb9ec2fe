#!/bin/sh
# Regenerates the four PINVOKE classes into stubs/CxFEngine/PInvoke (run from the checkout root); each binding links its own.
g=stubs/CxFEngine/genpinvoke.py
python3 $g 013_compriviliov3 com.privilio.v3 CxFModulePINVOKE http://colorexchangeformat.com/CxF3-core cc stubs/CxFEngine/PInvoke/CxFModulePINVOKE.v3.Generated.cs
python3 $g 020_compriviliov2 com.privilio.v2 CxFModulePINVOKE http://colorexchangeformat.com/CxF2 cc stubs/CxFEngine/PInvoke/CxFModulePINVOKE.v2.Generated.cs
python3 $g 008_comprivilioCxF3ZenviraLiveV1 com.privilio.CxF3ZenviraLiveV1 CxFZenviraLiveV1PINVOKE http://privilio.com/CxF3-ZenviraLive_V1 zl stubs/CxFEngine/PInvoke/CxFZenviraLiveV1PINVOKE.Generated.cs
python3 $g 007_com com.privilio.CxF3SpotInkCharacterisationV3 CxF3SpotInkCharacterisationPINVOKE http://privilio.com/CxF3-SpotInkCharacterisationV3 sic stubs/CxFEngine/PInvoke/CxF3SpotInkCharacterisationPINVOKE.Generated.cs
