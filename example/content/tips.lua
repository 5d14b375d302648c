-- Start-up texts, one table per language; MyObscuredPrefs "language" 0 picks the first.
return {
	{checking = "Checking for updates...", updating = "Updating...", tip = "A new version is out. Download {0} KB?", yes = "Yes", no = "No"},
	{checking = "正在检查更新...", updating = "正在更新...", tip = "发现新版本，下载 {0} KB？", yes = "是", no = "否"},
}
