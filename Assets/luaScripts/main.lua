-- The entry script (ClientDefine.LUA_ENTRY): luaSvrManager runs it once every binder list is registered.
print("Lua started: " .. _VERSION)
