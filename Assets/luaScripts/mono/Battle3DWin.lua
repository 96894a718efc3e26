-- The 3D battle's window, in its plainest form: it keeps what the battle tells it for the view
-- (loading done, fighters made, cooldowns, deaths, the result) and moves the battle on when a
-- step is done: fighters are made once the loading is over, and the fight starts once they stand.
Battle3DWin = { preloaded = false, created = false, skillCD = 1, cooldowns = {}, dead = {}, arrived = false, result = nil }

function Battle3DWin:PreloadComplete(text, n)
  self.preloaded = true
  Battle3DManager:Step2_CreatPlayers()
end

function Battle3DWin:CreateModelComplete(text, n)
  self.created = true
  Battle3DManager:Step3_StartBattleAI()
end

-- 0 while the fight runs (cooldowns count down), 1 otherwise.
function Battle3DWin:SkillCDSwitch(text, n)
  self.skillCD = n
end

-- A skill's cooldown (seconds, as text) began.
function Battle3DWin:SkillEnterCD(text, uuidSkill)
  self.cooldowns[uuidSkill] = tonumber(text)
end

function Battle3DWin:PlayerDead(camp, idPlayer)
  self.dead[#self.dead + 1] = idPlayer
end

function Battle3DWin:AllArriveNextWavePos(text, n)
  self.arrived = true
end

-- 1 when the player's camp won, 0 when it lost.
function Battle3DWin:VictoryOrFailed(text, win)
  self.result = win
end

return Battle3DWin
