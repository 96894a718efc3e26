local M = {}
M[1] = { key = 1, content = "{\"SetPoints\":\"[]\",\"Path\":\"[{\\\"iconX\\\":-1,\\\"iconY\\\":-1,\\\"arrowX\\\":0,\\\"arrowY\\\":0,\\\"lstPathPoints\\\":[{\\\"X\\\":0,\\\"Y\\\":0,\\\"Idx\\\":0},{\\\"X\\\":2,\\\"Y\\\":2,\\\"Idx\\\":1},{\\\"X\\\":2,\\\"Y\\\":3,\\\"Idx\\\":2}],\\\"dir\\\":\\\"3\\\",\\\"loopX\\\":-1,\\\"loopY\\\":-1}]\",\"PathNum\":\"1\",\"LevelName\":\"1\",\"BgName\":\"map_1\",\"MapX\":\"4\",\"MapY\":\"4\",\"HpX\":\"0\",\"HpY\":\"0\",\"endPosX\":\"0\",\"endPosY\":\"0\"}", }
LuaConfigMgr.BattleMapInfoConfig = M
