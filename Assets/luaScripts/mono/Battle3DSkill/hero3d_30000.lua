-- The fallback skill package: any hero without its own file fights with this plain melee attack.
return {
  [300000] = { TemplateClass = "MeleeSkillBehaviour", PreloadEffectList = {}, _animationList = {301}, _castEffectNameList = {}, _castEffectBindPoints = {"bp_body"}, _hitEffectNameList = {}, _hitEffectBindPoints = {}, _hitEffectsTime = {}, _strActionSoundList = {}, _strSingSoundList = {}, _strHitTargetSoundList = {} },
}
