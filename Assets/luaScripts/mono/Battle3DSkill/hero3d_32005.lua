-- Skill behaviours of hero 32005: the template class of each skill and status effect, the effects to preload, and the values of the template's fields.
return {
  [3200500] = { TemplateClass = "MeleeSkillBehaviour", PreloadEffectList = {}, _animationList = {301}, _castEffectNameList = {}, _castEffectBindPoints = {"bp_body"}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [3200501] = { TemplateClass = "SimpleAreaSkillBehaviour", PreloadEffectList = {}, _animationList = {401}, _castEffectNames = {}, _effectsTime = {1}, _castEffectBindPoints = {"bp_body"}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [3200502] = { TemplateClass = "ActiveBuffSkillBehaviour", PreloadEffectList = {}, _animationList = {402}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
  [320050102] = { TemplateClass = "MagicEffect_Dizzily" },
}
