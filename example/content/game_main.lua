-- game_main: the least that shows the start-up steps run.
print("[lua] game_main runs")
local has_news, news = pcall(require, "news")
print(has_news and ("[lua] news from the update: " .. news) or "[lua] no news: running the shipped scripts")

Bootstrap = {}
for _, step in ipairs({"LoadScript", "LoadMusic", "LoadGM", "LoadBattleGO", "LoadSystemGO", "InitSystemUI"}) do
	Bootstrap[step] = function() print("[lua] Bootstrap." .. step) end
end

LuaEvent = {}
function LuaEvent:FireEvent(go, name, ...) print("[lua] event " .. tostring(name)) end

PMLib = {}
function PMLib.TryMoveCard(owner, x, y) print("[lua] TryMoveCard", x, y) end

function StartGame()
	print("[lua] StartGame, version " .. GameInfo.Instance():GetVersionString())
	local soul = Currency.Instance()
	soul:SetCurrency("soul", 100)
	frames = 0
	print("[lua] soul 100, spend 30 -> " .. soul:ChangeCurrency("soul", -30) .. ", spend 500 -> " .. soul:ChangeCurrency("soul", -500))
end

-- GameLoop runs every frame once game_main has run; it counts frames from StartGame on.
function GameLoop()
	if not frames then return end
	frames = frames + 1
	print("[lua] GameLoop " .. frames)
end
