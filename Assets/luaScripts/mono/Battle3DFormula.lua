-- The 3D battle's damage formula, built from SkillFormula nodes. Battle3DManager calls
-- ___set_skill_formula___ once when it starts; the trees then read each hit's attribute snapshot
-- (GetProperty 0 = attacker, 1 = defender; 103 defence, 104 crit, 105 crit resistance, 106 rating,
-- 107 dodge, 121 armour penetration).
function ___set_skill_formula___()
  local f = Battle3DManager.SkillFormula
  local function value(v) local n = f:create("Value") n:setParams(v) return n end
  local function prop(who, id) local n = f:create("GetProperty") n:setParams(who, id) return n end
  local function node(name, ...)
    local n = f:create(name)
    for _, child in ipairs({...}) do n:addNode(child) end
    return n
  end
  -- A chance in [0, 1] comes true when it and a roll in [0, 1) add up to 1 or more.
  local function chance(p)
    local c = node("Clamp", p) c:setParams(0, 1)
    return node("Floor", node("Add", c, f:create("Random01")))
  end
  -- Hit: the attacker's rating less the defender's dodge, in percent; a miss gives 0.
  f:setHitChanceFactor(node("If", chance(node("Divide", node("Subtract", prop(0, 106), prop(1, 107)), value(100))), value(1), value(0)))
  -- Defence: 100 / (100 + the defender's defence less the attacker's armour penetration, at least 0).
  local def = node("Clamp", node("Subtract", prop(1, 103), prop(0, 121))) def:setParams(0, 100000)
  f:setDefenceFactor(node("Divide", value(100), node("Add", value(100), def)))
  -- Crit: 1.5 times on the attacker's crit less the defender's crit resistance, in percent.
  f:setCritFactor(node("If", chance(node("Divide", node("Subtract", prop(0, 104), prop(1, 105)), value(100))), value(1.5), value(1)))
end
