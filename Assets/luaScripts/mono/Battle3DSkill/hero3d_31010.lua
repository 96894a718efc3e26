-- Skill behaviours of hero 31010: the template class of each skill and status effect, the effects to preload, and the values of the template's fields.
return {
  [3101000] = { TemplateClass = "TrajectorySkillBehaviour", PreloadEffectList = {"Effects/3D_Effects/Bullet/bullet"}, _animationList = {301}, _trajEffectName = "Effects/3D_Effects/Bullet/bullet", _trajEffectStartBindPointList = {"bp_body"}, _hitEffectBindPoint = "bp_body", _trajSpeed = 15, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [3101001] = { TemplateClass = "SimpleAreaSkillBehaviour", PreloadEffectList = {}, _animationList = {401}, _castEffectNames = {}, _effectsTime = {1}, _castEffectBindPoints = {"bp_body"}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [3101002] = { TemplateClass = "ActiveBuffSkillBehaviour", PreloadEffectList = {}, _animationList = {402}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [310100102] = { TemplateClass = "MagicEffect_Dizzily" },
}
