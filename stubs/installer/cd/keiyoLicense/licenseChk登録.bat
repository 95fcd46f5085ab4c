@echo off
echo licenseChk “o˜^
exit
