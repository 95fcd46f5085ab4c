@echo off
echo 更新バッチ実行
copy ..\win3\position.ini ..\win3\position.bak
exit
