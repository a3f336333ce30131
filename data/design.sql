-- Design rows: the plainest set with which each job shows something.
-- Loaded by Global.InitLocalDesignTable after the tables are created from the [Table] classes.

-- ActivitySum
INSERT INTO ActivitySum (ID, Need_Activity, award) VALUES (1, 20, '7,3001,500;8,3002,5');
INSERT INTO ActivitySum (ID, Need_Activity, award) VALUES (2, 50, '1,4001,1;7,3001,1000');
INSERT INTO ActivitySum (ID, Need_Activity, award) VALUES (3, 100, '3,1,1;8,3002,20');

-- Attribute_Artifact
INSERT INTO Attribute_Artifact (ID, Name, Icon, Grade, Enchant_Chance, Oops_Point) VALUES (1, 'Lucky Charm', 'Artifact_Charm', 1, 50, 40);
INSERT INTO Attribute_Artifact (ID, Name, Icon, Grade, Enchant_Chance, Oops_Point) VALUES (2, 'Old Compass', 'Artifact_Compass', 1, 50, 40);
INSERT INTO Attribute_Artifact (ID, Name, Icon, Grade, Enchant_Chance, Oops_Point) VALUES (3, 'Golden Charm', 'Artifact_GoldenCharm', 2, 0, 0);

-- Attribute_Boss
INSERT INTO Attribute_Boss (ID, prefab_Name, Icon_Name, Death_Sound, Hit_Sound, AttackSound01, AttackSound02, AttackSound03, AttackSound04, AttackSound05, AttackSound06, HP, Damage) VALUES (1, 'Boss_Werewolf', 'Boss_Werewolf_Icon', 'Werewolf_Death', 'Werewolf_Hit', 'Werewolf_Attack01', 'Werewolf_Attack02', 'Werewolf_Attack03', 'Werewolf_Attack04', 'Werewolf_Attack05', 'Werewolf_Attack06', 300, 5);
INSERT INTO Attribute_Boss (ID, prefab_Name, Icon_Name, Death_Sound, Hit_Sound, AttackSound01, AttackSound02, AttackSound03, AttackSound04, AttackSound05, AttackSound06, HP, Damage) VALUES (2, 'Boss_Vampire', 'Boss_Vampire_Icon', 'Vampire_Death', 'Vampire_Hit', 'Vampire_Attack01', 'Vampire_Attack02', 'Vampire_Attack03', 'Vampire_Attack04', 'Vampire_Attack05', 'Vampire_Attack06', 400, 8);

-- Attribute_BossSkill
INSERT INTO Attribute_BossSkill (ID, SummonAbility_ID, Summon_Boss) VALUES (1, 1, 0);
INSERT INTO Attribute_BossSkill (ID, SummonAbility_ID, Summon_Boss) VALUES (2, 0, 2);

-- Attribute_Char
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (1, 'Hunter', 1, 1, 'Portrait_Hunter', 'Char_Hunter', 'Char_Hunter_s', 100, 10, 100, 'Short Bow: fast single shots', 4001, 1, 1000, 3001, 1001, 'A steady shooter for every stage.', 'Hunter_Fire', 'Hunter_Hit', 'Hunter_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (2, 'Gunner', 2, 1, 'Portrait_Gunner', 'Char_Gunner', 'Char_Gunner_s', 120, 12, 130, 'Crossbow: piercing bolts', 4002, 2, 3000, 3001, 1002, 'Bolts pierce a row of ghosts.', 'Gunner_Fire', 'Gunner_Hit', 'Gunner_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (3, 'Priest', 3, 1, 'Portrait_Priest', 'Char_Priest', 'Char_Priest_s', 90, 15, 160, 'Holy Staff: light that stuns', 4003, 5, 30, 3002, 1003, 'Holy light stuns the ghosts.', 'Priest_Fire', 'Priest_Hit', 'Priest_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (4, 'Hunter', 1, 2, 'Portrait_Hunter', 'Char_Hunter', 'Char_Hunter_s', 120, 13, 130, 'Short Bow: fast single shots', 4001, 1, 1000, 3001, 1001, 'A steady shooter for every stage.', 'Hunter_Fire', 'Hunter_Hit', 'Hunter_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (5, 'Gunner', 2, 2, 'Portrait_Gunner', 'Char_Gunner', 'Char_Gunner_s', 140, 15, 160, 'Crossbow: piercing bolts', 4002, 2, 1500, 3001, 1002, 'Bolts pierce a row of ghosts.', 'Gunner_Fire', 'Gunner_Hit', 'Gunner_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (6, 'Priest', 3, 2, 'Portrait_Priest', 'Char_Priest', 'Char_Priest_s', 110, 18, 190, 'Holy Staff: light that stuns', 4003, 5, 10, 3002, 1003, 'Holy light stuns the ghosts.', 'Priest_Fire', 'Priest_Hit', 'Priest_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (7, 'Hunter', 1, 3, 'Portrait_Hunter', 'Char_Hunter', 'Char_Hunter_s', 140, 16, 160, 'Short Bow: fast single shots', 4001, 1, 1500, 3001, 1001, 'A steady shooter for every stage.', 'Hunter_Fire', 'Hunter_Hit', 'Hunter_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (1101, 'Hunter', 1, 1, 'Portrait_Hunter', 'Char_Hunter', 'Char_Hunter_s', 100, 10, 100, 'Short Bow: fast single shots', 4001, 1, 1000, 3001, 1001, 'The hunter who comes back when a stage is continued.', 'Hunter_Fire', 'Hunter_Hit', 'Hunter_Reload');
INSERT INTO Attribute_Char (ID, Name, Class, Level, Icon, Icon_Name, Icon_Name2, MaxHP, Damage, Fighting, Weapon_Script, Client_BasicWeapon, Special_Skill, Price, PriceType, Buy_Char, Buy_Benefit, Fire_Sound, Gethit_Sound, Reload_Sound) VALUES (8, 'Zaha', 7, 1, 'Portrait_Zaha', 'Char_Zaha', 'Char_Zaha_s', 100, 8, 150, 'Charm Beads: shots lay charms', 4004, 6, 3000, 3001, 1007, 'Her charms burst at the monk''s call.', 'Zaha_Fire', 'Zaha_Hit', 'Zaha_Reload');

-- Attribute_IngameItem
INSERT INTO Attribute_IngameItem (ID, Item_Type, Get_Value) VALUES (1, 7, 10);
INSERT INTO Attribute_IngameItem (ID, Item_Type, Get_Value) VALUES (2, 4, 100);
INSERT INTO Attribute_IngameItem (ID, Item_Type, Get_Value) VALUES (3, 5, 3);
INSERT INTO Attribute_IngameItem (ID, Item_Type, Get_Value) VALUES (4, 15, 1);
INSERT INTO Attribute_IngameItem (ID, Item_Type, Get_Value) VALUES (5, 6, 1);

-- Attribute_NPCAbility
INSERT INTO Attribute_NPCAbility (ID, prefab_Name, Skill01, Death_Sound, Hit_Sound, HP, Damage, Drop_Item01, Drop_Item02) VALUES (1, 'Ghost_Bat', 0, 'Bat_Death', 'Bat_Hit', 40, 5, 1, 3);
INSERT INTO Attribute_NPCAbility (ID, prefab_Name, Skill01, Death_Sound, Hit_Sound, HP, Damage, Drop_Item01, Drop_Item02) VALUES (2, 'Ghost_Zombie', 3, 'Zombie_Death', 'Zombie_Hit', 60, 10, 2, 4);
INSERT INTO Attribute_NPCAbility (ID, prefab_Name, Skill01, Death_Sound, Hit_Sound, HP, Damage, Drop_Item01, Drop_Item02) VALUES (3, 'Ghost_Brute', 0, 'Zombie_Death', 'Zombie_Hit', 60, 35, 1, 2);

-- Attribute_NPCAI
INSERT INTO Attribute_NPCAI (ID) VALUES (1);
INSERT INTO Attribute_NPCAI (ID) VALUES (2);

-- Attribute_Pet
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (1, 'Owl', 1, 1, 1, 'Pet_Owl', 'Pet_Owl', 10, 50, 'Pet: A wise owl that pecks at ghosts.', 'Peck, Lv1: attack +5%', 1, '', 3000, 3001, 20, 3002, 0, 'Buy the Owl for 3000 gold?', 10, 1000, 0);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (2, 'Fox', 2, 1, 2, 'Pet_Fox', 'Pet_Fox', 15, 70, 'Pet: A quick fox that bites hard.', 'Bite, Lv1: attack +8%', 1, '', 30, 3002, 0, 0, 0, 'Buy the Fox for 30 crystals?', 10, 0, 5);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (3, 'Cat', 3, 1, 3, 'Pet_Cat', 'Pet_Cat', 20, 90, 'Pet: A black cat that sees ghosts.', 'Claw, Lv1: stun 1s', 2, 'Invite 3 friends to unlock.', 0, 0, 0, 0, 0, 'Invite friends to get the Cat.', 10, 1000, 0);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (4, 'Owl', 1, 2, 1, 'Pet_Owl', 'Pet_Owl', 15, 70, 'Pet: A wise owl that pecks at ghosts.', 'Peck, Lv2: attack +8%', 1, '', 3000, 3001, 20, 3002, 0, 'Buy the Owl for 3000 gold?', 20, 1500, 0);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (5, 'Fox', 2, 2, 2, 'Pet_Fox', 'Pet_Fox', 20, 90, 'Pet: A quick fox that bites hard.', 'Bite, Lv2: attack +12%', 1, '', 30, 3002, 0, 0, 0, 'Buy the Fox for 30 crystals?', 20, 0, 0);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (6, 'Cat', 3, 2, 3, 'Pet_Cat', 'Pet_Cat', 25, 110, 'Pet: A black cat that sees ghosts.', 'Claw, Lv2: stun 2s', 2, 'Invite 3 friends to unlock.', 0, 0, 0, 0, 0, 'Invite friends to get the Cat.', 20, 0, 0);
INSERT INTO Attribute_Pet (ID, Name, Class, Level, Quality, Icon, Prefab_Name, Dmg, Fighting, Script, Script_Shot, GiveType, Acq_Condition, Price, PriceType, ChangePrice, ChangePriceType, PriceChange_ConditionType, Message_Script1, Upgrade_Point, Upgrade_Gold, Upgrade_Diamond) VALUES (7, 'Owl', 1, 3, 1, 'Pet_Owl', 'Pet_Owl', 20, 90, 'Pet: A wise owl that pecks at ghosts.', 'Peck, Lv3: attack +12%', 1, '', 3000, 3001, 20, 3002, 0, 'Buy the Owl for 3000 gold?', 30, 0, 0);

-- Attribute_Skill
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (1, 1, 4, 1, 40.0, 3000.0, 1.5, 'FX_ArrowRain', 'Skill_ArrowRain', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (2, 2, 11, 1, 5.0, 5000.0, 1.0, 'FX_Magnet', 'Skill_Magnet', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (3, 1, 1, 1, 0.0, 0.0, 1.0, 'FX_Summon', 'Skill_Summon', 1);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (4, 3, 12, 6, 50.0, 5000.0, 1.0, 'FX_Curse', 'Skill_Curse', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (5, 1, 5, 1, 0.0, 3000.0, 1.0, 'FX_HolyLight', 'Skill_HolyLight', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (6, 1, 6, 1, 0.0, 5000.0, 1.0, 'FX_Clock', 'Skill_Clock', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (7, 1, 3, 1, 50.0, 0.0, 1.0, '', '', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (8, 1, 10, 1, 0.0, 0.0, 1.0, '', '', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (9, 2, 11, 1, 5.0, 180000.0, 1.0, '', '', 0);
INSERT INTO Attribute_Skill (ID, Skill_Type, Skill_Factor, SkillEffect_Oper, SkillEffect_Value, Skill_ContinueTime, MainTarget_Dmg, EffectName, Shot_Sound, SummonAbility_ID) VALUES (10, 2, 12, 1, 5.0, 180000.0, 1.0, '', '', 0);

-- Attribute_Stage
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1001, 1, 0, 1, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1002, 1, 0, 2, 2, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1003, 1, 0, 3, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1004, 1, 0, 4, 3, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1005, 1, 0, 5, 0, 1, 3, 60000, 1, 3, 1, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1006, 1, 0, 6, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1007, 1, 0, 7, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1008, 1, 0, 8, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1009, 1, 0, 9, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1010, 1, 0, 10, 0, 1, 3, 60000, 1, 3, 1, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1011, 1, 0, 11, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1012, 1, 0, 12, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1013, 1, 0, 13, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1014, 1, 0, 14, 0, 1, 3, 60000, 1, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (1015, 1, 0, 15, 0, 1, 3, 60000, 1, 3, 1, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2111, 11, 11, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2112, 11, 11, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2121, 12, 12, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2122, 12, 12, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2131, 13, 13, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2132, 13, 13, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2141, 14, 14, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2142, 14, 14, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2151, 15, 15, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2152, 15, 15, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2161, 16, 16, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2162, 16, 16, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2171, 17, 17, 1, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (2172, 17, 17, 2, 0, 1, 3, 60000, 2, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0.0, 'FX_Firewall_Ready', 'FX_Firewall');
INSERT INTO Attribute_Stage (ID, WorldID, StageTableName, Map_Level, UI_Tutorial, ClearCondition01, Door_Count, Fury_Time, MinLootingCount, MaxLootingCount, BossID, BossID02, WithBossID, WithBossID02, Firewall, Firewall_Count, Firewall_Damage, Firewall_Time, Firewall_Radius, Firewall_ReadyEffect, Firewall_Effect) VALUES (3001, 3, 5, 0, 0, 5, 4, 90000, 3, 6, 1, 2, 0, 0, 1, 2, 5, 10000, 1.0, 'FX_Firewall_Ready', 'FX_Firewall');

-- Attribute_StoreItem
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (1, 'Friend Call', 'Item_CallFriend', 5001, 500, 3001, 'A friend fights beside you for 10 seconds.', 10000, 0);
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (2, 'Potion', 'Item_HP', 5002, 300, 3001, 'Start the stage with more HP.', 0, 7);
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (3, 'Fence Up', 'Item_FenceUp', 5003, 300, 3001, 'The fence holds out longer.', 0, 0);
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (4, 'Special Ball', 'Item_Special', 5004, 5, 3002, 'Start with a full special gauge.', 0, 8);
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (5, 'Magnet', 'Item_Magnetic', 5005, 300, 3001, 'Pulls in gold from afar.', 0, 9);
INSERT INTO Attribute_StoreItem (ID, Name, Icon, ItemID, Price, Price_Type, IOS_Script, Contime, Skill_ID) VALUES (6, 'Power Up', 'Item_Atk', 5006, 5, 3002, 'Raises your attack for the stage.', 0, 10);

-- Attribute_Weapon
INSERT INTO Attribute_Weapon (ID, NameKOR, Icon_Name, IconBG_Name, Grade, RankType, UsageClass, WeaponSort, WeaponType, Fighting, Damage, Bullet_Count, Reload_Time) VALUES (4001, 'Short Bow', 'Weapon_ShortBow', 'Weapon_BG_1', 1, 0, 1, 1, 1, 20, 10, 5, 1500);
INSERT INTO Attribute_Weapon (ID, NameKOR, Icon_Name, IconBG_Name, Grade, RankType, UsageClass, WeaponSort, WeaponType, Fighting, Damage, Bullet_Count, Reload_Time) VALUES (4002, 'Crossbow', 'Weapon_Crossbow', 'Weapon_BG_2', 1, 1, 2, 2, 1, 30, 14, 4, 2000);
INSERT INTO Attribute_Weapon (ID, NameKOR, Icon_Name, IconBG_Name, Grade, RankType, UsageClass, WeaponSort, WeaponType, Fighting, Damage, Bullet_Count, Reload_Time) VALUES (4003, 'Holy Staff', 'Weapon_HolyStaff', 'Weapon_BG_3', 1, 2, 3, 3, 2, 40, 12, 5, 1500);
INSERT INTO Attribute_Weapon (ID, NameKOR, Icon_Name, IconBG_Name, Grade, RankType, UsageClass, WeaponSort, WeaponType, Fighting, Damage, Bullet_Count, Reload_Time) VALUES (4004, 'Charm Beads', 'Weapon_CharmBeads', 'Weapon_BG_3', 1, 2, 7, 4, 2, 40, 12, 6, 1500);
INSERT INTO Attribute_Weapon (ID, NameKOR, Icon_Name, IconBG_Name, Grade, RankType, UsageClass, WeaponSort, WeaponType, Fighting, Damage, Bullet_Count, Reload_Time) VALUES (4005, 'Short Bow II', 'Weapon_ShortBow2', 'Weapon_BG_1', 2, 0, 1, 1, 1, 35, 15, 5, 1500);

-- Attribute_World
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (1, 'Dark Forest', 0, 1);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (11, 'Monday Dungeon', 11, 1);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (12, 'Tuesday Dungeon', 12, 2);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (13, 'Wednesday Dungeon', 13, 3);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (14, 'Thursday Dungeon', 14, 1);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (15, 'Friday Dungeon', 15, 2);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (16, 'Saturday Dungeon', 16, 3);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (17, 'Sunday Dungeon', 17, 1);
INSERT INTO Attribute_World (ID, NameKOR, SpawnTableType, BaseClass) VALUES (3, 'Endless Tower', 5, 3);

-- Daily_Present
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (1, 1, 1, 3001, 500, 3003, 1, 'Day 1: 500 gold and 1 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (2, 2, 1, 3001, 1000, 3003, 2, 'Day 2: 1000 gold and 2 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (3, 3, 1, 3001, 1500, 3003, 3, 'Day 3: 1500 gold and 3 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (4, 4, 1, 3001, 2000, 3003, 4, 'Day 4: 2000 gold and 4 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (5, 5, 1, 3001, 2500, 3003, 5, 'Day 5: 2500 gold and 5 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (6, 6, 1, 3001, 3000, 3003, 6, 'Day 6: 3000 gold and 6 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (7, 7, 1, 3001, 3500, 3003, 7, 'Day 7: 3500 gold and 7 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (8, 1, 2, 3002, 5, 3001, 1000, 'Day 1: 5 crystals and 1000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (9, 2, 2, 3002, 10, 3001, 2000, 'Day 2: 10 crystals and 2000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (10, 3, 2, 3002, 15, 3001, 3000, 'Day 3: 15 crystals and 3000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (11, 4, 2, 3002, 20, 3001, 4000, 'Day 4: 20 crystals and 4000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (12, 5, 2, 3002, 25, 3001, 5000, 'Day 5: 25 crystals and 5000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (13, 6, 2, 3002, 30, 3001, 6000, 'Day 6: 30 crystals and 6000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (14, 7, 2, 3002, 35, 3001, 7000, 'Day 7: 35 crystals and 7000 gold');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (21, 3, 3, 3002, 5, 0, 0, 'Signed in 3 days in a row: 5 crystals');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (22, 7, 3, 3002, 15, 3003, 5, 'Signed in 7 days in a row: 15 crystals and 5 hearts');
INSERT INTO Daily_Present (ID, Daily_Count, CardType, ItemID01, Count01, ItemID02, Count02, Script) VALUES (23, 99, 3, 3002, 50, 0, 0, 'Signed in every day of the month: 50 crystals');

-- Forbidden_List
INSERT INTO Forbidden_List (ID, FoName) VALUES (1, 'admin');
INSERT INTO Forbidden_List (ID, FoName) VALUES (2, 'gm');

-- Invitation_Reward
INSERT INTO Invitation_Reward (ID, ItemID01, Item_Count01, ItemID02, Item_Count02, ItemID03, Item_Count03) VALUES (1, 3001, 1000, 3003, 5, 0, 0);
INSERT INTO Invitation_Reward (ID, ItemID01, Item_Count01, ItemID02, Item_Count02, ItemID03, Item_Count03) VALUES (2, 3002, 10, 2003, 1, 0, 0);

-- Item
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (1001, 'Hunter', 0, 1, 'Char_Hunter');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (1002, 'Gunner', 0, 2, 'Char_Gunner');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (1003, 'Priest', 0, 3, 'Char_Priest');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (1007, 'Zaha', 0, 8, 'Char_Zaha');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (2001, 'Owl', 2, 1, 'Pet_Owl');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (2002, 'Fox', 2, 2, 'Pet_Fox');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (2003, 'Cat', 2, 3, 'Pet_Cat');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3001, 'Gold', 7, 0, 'Game_Coin');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3002, 'Crystal', 8, 0, 'Icon_sendbox_crystal2');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3003, 'Heart', 9, 0, 'Icon_Heart');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3004, 'RMB', 0, 0, 'Icon_RMB');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3005, 'Rune Ticket', 6, 0, 'Icon_RuneTicket');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3006, 'Red Rune', 15, 0, 'Icon_Rune_Red');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3007, 'Green Rune', 16, 0, 'Icon_Rune_Green');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3008, 'Blue Rune', 17, 0, 'Icon_Rune_Blue');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3009, 'Grey Rune', 18, 0, 'Icon_Rune_Grey');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3010, 'Purple Rune', 19, 0, 'Icon_Rune_Purple');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (3011, 'Gold Rune', 20, 0, 'Icon_Rune_Gold');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (4001, 'Short Bow', 1, 4001, 'Weapon_ShortBow');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (4002, 'Crossbow', 1, 4002, 'Weapon_Crossbow');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (4003, 'Holy Staff', 1, 4003, 'Weapon_HolyStaff');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5001, 'Friend Call', 0, 1, 'Item_CallFriend');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5002, 'Potion', 0, 2, 'Item_HP');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5003, 'Fence Up', 0, 3, 'Item_FenceUp');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5004, 'Special Ball', 0, 4, 'Item_Special');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5005, 'Magnet', 0, 5, 'Item_Magnetic');
INSERT INTO Item (ID, Item_Name, Item_Type, RefID, Icon) VALUES (5006, 'Power Up', 0, 6, 'Item_Atk');

-- Lottery_Price
INSERT INTO Lottery_Price (ID, Price, PriceType) VALUES (5, 30, 3002);
INSERT INTO Lottery_Price (ID, Price, PriceType) VALUES (6, 1, 3005);

-- Message_Event
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (1, 1, 'Friendship day: friend calls last longer.', '', 'Event_Friend');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (2, 2, 'Fence day: a free Fence Up in every stage.', '', 'Event_Fence');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (3, 3, 'Health day: a free Potion in every stage.', '', 'Event_Health');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (4, 4, 'Skill day: the special gauge fills faster.', '', 'Event_Skill');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (5, 5, 'Magnet day: the magnet lasts all stage.', '', 'Event_Magnet');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (6, 6, 'Payback day: crystals back on every purchase.', 'Payback day: 10% of every crystal purchase comes back.', 'Event_PayBack');
INSERT INTO Message_Event (ID, EventType, GameStartScript, CrystalShopScript, IconName) VALUES (7, 7, 'Key day: one more key after every stage.', '', 'Event_Key');

-- Message_Tutorial
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (1, 1, 1, 'Tuto_Move', 'Drag the stick to move.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (2, 1, 2, 'Tuto_Shoot', 'Tap a ghost to shoot it.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (3, 4, 1, 'Tuto_Hello', 'Welcome, hunter! Ghosts have taken the village.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (4, 4, 2, 'Tuto_Runes', 'Your runes are kept here.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (5, 4, 3, 'Tuto_Story', 'Pick a stage of the story to start.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (6, 3, 1, 'Tuto_Weapon', 'You found a new weapon!');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (7, 3, 2, 'Tuto_Weapon', 'Open your weapons here.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (8, 3, 3, 'Tuto_Weapon', 'Choose the weapon to enchant.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (9, 3, 4, 'Tuto_Weapon', 'Put another weapon in as material.');
INSERT INTO Message_Tutorial (ID, TutorialType, MentOder, Image, Ment) VALUES (10, 3, 5, 'Tuto_Weapon', 'Your weapon is stronger now!');

-- Message_UI
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (8, 1, 'Today''s reward: {0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (13, 1, '{0} Lv.{1}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (24, 1, 'Invite friends and get {0}.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (25, 1, '{0} friends invited', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (28, 1, 'Best score {0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (29, 1, '{0} characters', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (30, 1, 'Tease {0}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (33, 1, '{0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (35, 1, 'Send a heart to {0}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (36, 1, 'Buy {0}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (53, 1, 'Open the rune box for {0}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (56, 1, 'Attack {0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (64, 1, 'Ask {0} for help?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (69, 1, 'Attack +{0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (71, 1, '{0} runes left', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (74, 1, 'Upgrade {0} to Lv.{1}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (78, 1, 'Enchant {0} to grade {1}?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (84, 1, '{0} can be bought now.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (87, 1, '{0}: {1} only', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (90, 1, 'Keys: {0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (92, 1, '{0} for {1}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (11, 1, 'Pick who plays on', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (12, 1, 'Relay', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (14, 1, 'Playing', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (15, 1, 'Play {0}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (34, 1, 'Gold', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (38, 1, 'OK', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (88, 1, 'Pick a box', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (89, 1, 'Pick another box', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (93, 1, 'Played', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (100, 1, 'Again (5 crystals)', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (105, 1, 'Equip', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (107, 1, 'Relay', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (1, 1, 'Cupid card', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (2, 1, 'Cat card', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (3, 1, 'Close', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (4, 1, 'Come back tomorrow for the next reward.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (5, 1, 'Today''s reward', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (6, 1, 'Cupid bonus', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (7, 1, 'Cat bonus', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (9, 1, 'Daily card', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (10, 1, 'OK', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (16, 1, 'Pick a character to play.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (17, 1, 'Bonus store', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (18, 1, 'Coupon', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (19, 1, 'Gift crystals', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (20, 1, 'Crystals', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (21, 1, 'Enter a coupon code', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (22, 1, 'A coupon code has 17 characters.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (23, 1, 'Close', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (26, 1, 'Gift', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (27, 1, 'Tease', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (31, 1, 'Tease this friend?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (32, 1, 'Friend', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (37, 1, 'Hearts', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (39, 1, 'Change character', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (40, 1, 'Your runes', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (41, 1, 'Rune box', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (42, 1, 'Start', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (43, 1, 'Close', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (44, 1, 'OK', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (45, 1, 'Notice', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (46, 1, 'Upgrade', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (47, 1, 'Buy', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (48, 1, 'Feed runes to level up your pet.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (49, 1, 'Upgrade with runes', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (50, 1, 'Open', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (51, 1, 'Open the rune box?', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (52, 1, 'Open it with a key.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (54, 1, 'Rune box', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (55, 1, 'Bonus event', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (57, 1, 'None', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (58, 1, 'Top level reached', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (59, 1, 'Buy', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (60, 1, 'Cancel', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (61, 1, 'Buy this character to play it.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (62, 1, 'Buy a character', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (63, 1, 'Updating game data', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (65, 1, 'Choose a nickname of 2 to 8 letters.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (66, 1, 'OK', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (67, 1, 'Nickname', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (68, 1, 'This nickname cannot be used.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (70, 1, 'Invite', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (72, 1, 'Help', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (73, 1, 'Upgrade', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (75, 1, 'Upgrade character', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (76, 1, 'Upgrade pet', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (77, 1, 'Enchant', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (79, 1, 'Enchant weapon', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (80, 1, 'Crystal deals', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (81, 1, 'You teased this friend a moment ago. Try again later.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (82, 1, 'This friend takes no messages.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (83, 1, 'This friend cannot get gifts.', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (85, 1, 'OK', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (86, 1, 'Ranking reward', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (91, 1, 'Special dungeon', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (94, 1, 'Heart', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (95, 1, 'Event pet', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (96, 1, 'Cakes collected', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (97, 1, 'Collect {0} cakes', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (98, 1, 'Ends {0}-{1:00}-{2:00} {3:00}:{4:00}', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (99, 1, 'Thanksgiving', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (101, 1, 'Next stage', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (102, 1, 'Dungeons', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (103, 1, 'Pet upgrade', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (104, 1, 'Daily dungeon', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (106, 1, 'Story', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (109, 1, 'Notice', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (111, 1, 'Change', '', '', '', '', '');
INSERT INTO Message_UI (ID, UIType, Context, Select01, Select02, Select03, Description, Title) VALUES (112, 1, 'Clear the stage before this one first.', '', '', '', '', '');

-- NPC_Spawn
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10011, 1001, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10012, 1001, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10013, 1001, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10014, 1001, 2, 2, 1, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10015, 1001, 1, 1, 3, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10021, 1002, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10022, 1002, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10023, 1002, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10024, 1002, 2, 2, 1, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10025, 1002, 1, 1, 3, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10031, 1003, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10032, 1003, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10033, 1003, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10034, 1003, 2, 2, 1, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10035, 1003, 1, 1, 3, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10041, 1004, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10042, 1004, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10043, 1004, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10044, 1004, 2, 2, 1, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10045, 1004, 1, 1, 3, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10051, 1005, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10052, 1005, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10053, 1005, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10054, 1005, 2, 2, 1, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10055, 1005, 1, 1, 3, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10056, 1005, 0, 0, 2, 0, 1, 0, 0, 0, 11000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10061, 1006, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10071, 1007, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10081, 1008, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10091, 1009, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10101, 1010, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10111, 1011, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10121, 1012, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10131, 1013, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10141, 1014, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (10151, 1015, 1, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21111, 2111, 3, 1, 2, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21112, 2111, 3, 1, 3, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21113, 2111, 3, 1, 2, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21114, 2111, 1, 1, 1, 0, 0, 0, 0, 0, 12000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21115, 2111, 2, 1, 3, 0, 0, 0, 0, 0, 15000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (21116, 2111, 1, 1, 2, 0, 0, 0, 0, 0, 18000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30011, 3001, 1, 1, 1, 0, 0, 0, 0, 0, 1000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30012, 3001, 2, 2, 2, 0, 0, 0, 0, 0, 3000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30013, 3001, 1, 1, 3, 0, 0, 0, 0, 0, 5000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30014, 3001, 2, 2, 4, 0, 0, 0, 0, 0, 7000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30015, 3001, 1, 1, 2, 0, 0, 0, 0, 0, 9000, 5000, '', '');
INSERT INTO NPC_Spawn (ID, StageID, NPCAbility_ID, NPCAI_ID, Door_Num, HalloweenChild, BossID, Tutorial_Type, Stand_Ani, SpawnPause, Spawn_Time, Approach_Time, Weithertips, Tips) VALUES (30016, 3001, 2, 2, 1, 0, 0, 0, 0, 0, 11000, 5000, '', '');

-- NewTask_Groups
INSERT INTO NewTask_Groups (ID, Type, Context, Description) VALUES (1, 1, 'Upgrade a hero', 'Level up any hero once.');
INSERT INTO NewTask_Groups (ID, Type, Context, Description) VALUES (2, 2, 'Refine a weapon', 'Refine any weapon once.');

-- NewTask_Substep
INSERT INTO NewTask_Substep (ID, Type, Image, Ment) VALUES (1, 1, 'NewTask_Hero', 'Open the hero tab.');
INSERT INTO NewTask_Substep (ID, Type, Image, Ment) VALUES (2, 2, 'NewTask_Weapon', 'Open the weapon tab.');

-- Present_List
INSERT INTO Present_List (ID, Name, BonusCount, Inapp_PaymentID, Inapp_PaymentID_Apple, Event, Icon) VALUES (1, 'Starter Pack', 0, 1, 1, 0, 'Present_Starter');
INSERT INTO Present_List (ID, Name, BonusCount, Inapp_PaymentID, Inapp_PaymentID_Apple, Event, Icon) VALUES (2, 'Crystal Pack', 10, 2, 2, 1, 'Present_Crystal');

-- Ranking_Reward
INSERT INTO Ranking_Reward (ID, Rank_Min, Rank_Max, reward, RankingGroup, RewardCount, Rank_Reward) VALUES (1, 1, 1, '8,3002,100', 1, 100, 3002);
INSERT INTO Ranking_Reward (ID, Rank_Min, Rank_Max, reward, RankingGroup, RewardCount, Rank_Reward) VALUES (2, 2, 10, '8,3002,50', 1, 50, 3002);
INSERT INTO Ranking_Reward (ID, Rank_Min, Rank_Max, reward, RankingGroup, RewardCount, Rank_Reward) VALUES (3, 11, 100, '7,3001,5000', 1, 5000, 3001);

-- RuneBox_Lottery
INSERT INTO RuneBox_Lottery (ID, RuneType, ItemCount_Min, ItemCount_Max, Item_Chance) VALUES (1, 15, 1, 3, 50);
INSERT INTO RuneBox_Lottery (ID, RuneType, ItemCount_Min, ItemCount_Max, Item_Chance) VALUES (2, 16, 1, 3, 30);
INSERT INTO RuneBox_Lottery (ID, RuneType, ItemCount_Min, ItemCount_Max, Item_Chance) VALUES (3, 20, 1, 1, 20);

-- Store_List
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (1, '60 Crystals', 1, 1, 'crystal_60', '', 3002, 60, 0, 0, 0, 0, 3004, 6.0, 'Store_Crystal', 0, 0, 1);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (2, '5000 Gold', 1, 2, 'gold_5000', '', 3001, 5000, 0, 0, 0, 0, 3002, 50.0, 'Store_Gold', 0, 0, 1);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (3, '5 Hearts', 1, 3, 'heart_5', '', 3003, 5, 0, 0, 0, 0, 3002, 10.0, 'Store_Heart', 0, 0, 1);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (4, '60 Crystals Gift', 1, 4, 'crystal_gift_60', '', 3002, 60, 0, 0, 0, 0, 3004, 6.0, 'Store_Crystal', 0, 0, 1);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (5, 'Starter Pack', 1, 0, 'pack_starter', '', 0, 0, 0, 0, 0, 0, 3004, 29.0, 'Store_Pack', 0, 1, 0);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (6, 'Pet Pack', 1, 0, 'pack_pet', '', 0, 0, 0, 0, 0, 0, 3004, 25.0, 'Store_Pack', 0, 1, 0);
INSERT INTO Store_List (ID, Name, OS, Tab, ProductID, RateDiscount, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, Price_Type, Price, Icon, SurpriseFlag, OnlyoneFlag, Enable) VALUES (7, 'White Dragon Pack', 1, 0, 'pack_dragon', '', 0, 0, 0, 0, 0, 0, 3004, 25.0, 'Store_Pack', 0, 1, 0);

-- StoreEvent_List
INSERT INTO StoreEvent_List (ID, StoreID, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, ItemID04, Count04, Price_ItemID, Price, Event, StartDate, EndDate, Always, WeekDay) VALUES (1, 5, 3002, 100, 3001, 5000, 0, 0, 0, 0, 3004, 29, 1, 20240101, 20991231, 1, 0);
INSERT INTO StoreEvent_List (ID, StoreID, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, ItemID04, Count04, Price_ItemID, Price, Event, StartDate, EndDate, Always, WeekDay) VALUES (2, 6, 3002, 60, 3003, 10, 0, 0, 0, 0, 3004, 25, 1, 20240101, 20991231, 1, 0);
INSERT INTO StoreEvent_List (ID, StoreID, ItemID01, Count01, ItemID02, Count02, ItemID03, Count03, ItemID04, Count04, Price_ItemID, Price, Event, StartDate, EndDate, Always, WeekDay) VALUES (3, 7, 3001, 10000, 3003, 10, 0, 0, 0, 0, 3004, 25, 1, 20240101, 20991231, 1, 0);

-- ThanksGiving_EventReward
INSERT INTO ThanksGiving_EventReward (ID, EventCake_Count, Reward_Item, Reward_Count) VALUES (1, 10, 3001, 1000);
INSERT INTO ThanksGiving_EventReward (ID, EventCake_Count, Reward_Item, Reward_Count) VALUES (2, 30, 3002, 10);
INSERT INTO ThanksGiving_EventReward (ID, EventCake_Count, Reward_Item, Reward_Count) VALUES (3, 50, 2003, 1);

-- TreasureBox_DropItems
INSERT INTO TreasureBox_DropItems (ID, Award_Stars, Awards) VALUES (1, '3,6,9', '7,3001,500;8,3002,5;1,4001,1');
INSERT INTO TreasureBox_DropItems (ID, Award_Stars, Awards) VALUES (2, '3,6,9', '7,3001,1000;8,3002,10;1,4002,1');

-- Type_Artifact_SkillFactor
INSERT INTO Type_Artifact_SkillFactor (ID, Name, Name_Ref) VALUES (1, 'Friend time', 'FriendTime');

-- Type_ArtifactGrade
INSERT INTO Type_ArtifactGrade (ID, Name, Name_Ref) VALUES (1, 'Normal', 'Normal');
INSERT INTO Type_ArtifactGrade (ID, Name, Name_Ref) VALUES (2, 'Rare', 'Rare');

-- Type_Atksytle
INSERT INTO Type_Atksytle (ID, Name, Name_Ref) VALUES (1, 'Single', 'Single');
INSERT INTO Type_Atksytle (ID, Name, Name_Ref) VALUES (2, 'Pierce', 'Pierce');

-- Type_BarricadeFactor
INSERT INTO Type_BarricadeFactor (ID, Name, Name_Ref) VALUES (1, 'HP', 'HP');
INSERT INTO Type_BarricadeFactor (ID, Name, Name_Ref) VALUES (2, 'Defense', 'Defense');

-- Type_BossSkill
INSERT INTO Type_BossSkill (ID, Name, Name_Ref) VALUES (1, 'Summon', 'Summon');
INSERT INTO Type_BossSkill (ID, Name, Name_Ref) VALUES (2, 'Charge', 'Charge');

-- Type_BossSkillFactor
INSERT INTO Type_BossSkillFactor (ID, Name, Name_Ref) VALUES (1, 'Damage', 'Damage');
INSERT INTO Type_BossSkillFactor (ID, Name, Name_Ref) VALUES (2, 'Summon', 'Summon');

-- Type_Card
INSERT INTO Type_Card (ID, Name, Name_Ref) VALUES (1, 'Cat card', 'Cat');
INSERT INTO Type_Card (ID, Name, Name_Ref) VALUES (2, 'Cupid card', 'Cupid');

-- Type_Cash
INSERT INTO Type_Cash (ID, Name, Name_Ref) VALUES (1, 'RMB', 'RMB');

-- Type_CharLevel
INSERT INTO Type_CharLevel (ID, Name, Name_Ref) VALUES (1, 'Level 1', 'Level1');
INSERT INTO Type_CharLevel (ID, Name, Name_Ref) VALUES (2, 'Level 2', 'Level2');

-- Type_Class
INSERT INTO Type_Class (ID, Name, Name_Ref, OrderNum, WeaponType, BarColor_Red, BarColor_Green, BarColor_Blue) VALUES (1, 'Hunter', 'Hunter', 1, 'Bow', 255, 200, 0);
INSERT INTO Type_Class (ID, Name, Name_Ref, OrderNum, WeaponType, BarColor_Red, BarColor_Green, BarColor_Blue) VALUES (2, 'Gunner', 'Gunner', 2, 'Crossbow', 0, 160, 255);
INSERT INTO Type_Class (ID, Name, Name_Ref, OrderNum, WeaponType, BarColor_Red, BarColor_Green, BarColor_Blue) VALUES (3, 'Priest', 'Priest', 3, 'Staff', 255, 255, 255);
INSERT INTO Type_Class (ID, Name, Name_Ref, OrderNum, WeaponType, BarColor_Red, BarColor_Green, BarColor_Blue) VALUES (7, 'Monk', 'Special', 7, 'Charm', 160, 0, 255);

-- Type_ClearCondition
INSERT INTO Type_ClearCondition (ID, Name, Name_Ref, Script) VALUES (1, 'Clear all waves', 'AllWaves', 'Survive every wave.');
INSERT INTO Type_ClearCondition (ID, Name, Name_Ref, Script) VALUES (5, 'Defeat the boss', 'Boss', 'Defeat the boss of the stage.');

-- Type_ClearItem
INSERT INTO Type_ClearItem (ID, Name, Name_Ref) VALUES (1, 'Gold', 'Gold');
INSERT INTO Type_ClearItem (ID, Name, Name_Ref) VALUES (2, 'Rune', 'Rune');

-- Type_DailyEvent
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (1, 'Friend Ship Day', 'FriendShipDay', 'Friendship day: friend calls last longer.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (2, 'Fence Up Item Day', 'FenceUpItemDay', 'Fence day: a free Fence Up in every stage.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (3, 'Health Up Item Day', 'HealthUpItemDay', 'Health day: a free Potion in every stage.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (4, 'Skill Day', 'SkillDay', 'Skill day: the special gauge fills faster.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (5, 'Unlimit Magnetic Day', 'UnlimitMagneticDay', 'Magnet day: the magnet lasts all stage.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (6, 'Pay Back Day', 'PayBackDay', 'Payback day: crystals back on every purchase.');
INSERT INTO Type_DailyEvent (ID, Name, Name_Ref, Script) VALUES (7, 'Key Day', 'KeyDay', 'Key day: one more key after every stage.');

-- Type_DailyLimit
INSERT INTO Type_DailyLimit (ID, Name, Name_Ref) VALUES (1, 'Heart gifts', 'HeartGift');
INSERT INTO Type_DailyLimit (ID, Name, Name_Ref) VALUES (2, 'Friend calls', 'FriendCall');

-- Type_Entity
INSERT INTO Type_Entity (ID, Name, Name_Ref) VALUES (0, 'None', 'None');
INSERT INTO Type_Entity (ID, Name, Name_Ref) VALUES (1, 'Player', 'Player');

-- Type_EventApp
INSERT INTO Type_EventApp (ID, Name, Name_Ref) VALUES (1, 'Attendance', 'Attendance');
INSERT INTO Type_EventApp (ID, Name, Name_Ref) VALUES (2, 'Invite', 'Invite');

-- Type_EventReward
INSERT INTO Type_EventReward (ID, Name, Name_Ref) VALUES (1, 'Item', 'Item');
INSERT INTO Type_EventReward (ID, Name, Name_Ref) VALUES (2, 'Pet', 'Pet');

-- Type_EventTarget
INSERT INTO Type_EventTarget (ID, Name, Name_Ref) VALUES (1, 'All users', 'All');
INSERT INTO Type_EventTarget (ID, Name, Name_Ref) VALUES (2, 'New users', 'New');

-- Type_GameMode
INSERT INTO Type_GameMode (ID, Name, Name_Ref) VALUES (1, 'Story', 'Story');
INSERT INTO Type_GameMode (ID, Name, Name_Ref) VALUES (2, 'Daily', 'Daily');
INSERT INTO Type_GameMode (ID, Name, Name_Ref) VALUES (3, 'Endless', 'Endless');

-- Type_GlobalAbility
INSERT INTO Type_GlobalAbility (ID, Name, Name_Ref) VALUES (1, 'Attack', 'Attack');
INSERT INTO Type_GlobalAbility (ID, Name, Name_Ref) VALUES (2, 'HP', 'HP');

-- Type_Item
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (1, 'Weapon', 'Weapon');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (2, 'Pet', 'Pet');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (3, 'Artifact', 'Artifact');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (4, 'Score jewel', 'ScoreJewel');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (5, 'Special ball', 'SpecailBall');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (6, 'Key', 'SummonKey');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (7, 'Gold', 'Gold');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (8, 'Crystal', 'Crystal');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (9, 'Heart', 'Heart');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (10, 'Event bubble', 'Event_Bubble');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (15, 'Rune (Red)', 'Rune_Red');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (16, 'Rune (Green)', 'Rune_Green');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (17, 'Rune (Blue)', 'Rune_Blue');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (18, 'Rune (Grey)', 'Rune_Grey');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (19, 'Rune (Purple)', 'Rune_Purple');
INSERT INTO Type_Item (ID, Name, Name_Ref) VALUES (20, 'Rune (Gold)', 'Rune_Gold');

-- Type_ItemUse
INSERT INTO Type_ItemUse (ID, Name, Name_Ref) VALUES (1, 'Lobby', 'Lobby');
INSERT INTO Type_ItemUse (ID, Name, Name_Ref) VALUES (2, 'In game', 'InGame');

-- Type_KakaoMessage
INSERT INTO Type_KakaoMessage (ID, Name, Name_Ref) VALUES (1, 'Heart gift', 'HeartGift');
INSERT INTO Type_KakaoMessage (ID, Name, Name_Ref) VALUES (2, 'Invite', 'Invite');

-- Type_Linenotice
INSERT INTO Type_Linenotice (ID, Name, Name_Ref) VALUES (1, 'Notice', 'Notice');
INSERT INTO Type_Linenotice (ID, Name, Name_Ref) VALUES (2, 'Event', 'Event');

-- Type_Lottery
INSERT INTO Type_Lottery (ID, Name, Name_Ref) VALUES (5, 'Rune box (crystal)', 'RuneCrystal');
INSERT INTO Type_Lottery (ID, Name, Name_Ref) VALUES (6, 'Rune box (ticket)', 'RuneTicket');

-- Type_Message
INSERT INTO Type_Message (ID, Name, Name_Ref) VALUES (1, 'Gift', 'Gift');
INSERT INTO Type_Message (ID, Name, Name_Ref) VALUES (2, 'Heart', 'Heart');

-- Type_MessageCreatorText
INSERT INTO Type_MessageCreatorText (ID, Name, Name_Ref, Text, Description) VALUES (1, 'Heart', 'Heart', 'sent you a heart.', 'Heart gift message');
INSERT INTO Type_MessageCreatorText (ID, Name, Name_Ref, Text, Description) VALUES (2, 'Crystal', 'Crystal', 'sent you crystals.', 'Crystal gift message');

-- Type_MessageTipText
INSERT INTO Type_MessageTipText (ID, Name, Name_Ref, Title, Text, Description) VALUES (1, 'Tip 1', 'Tip1', 'Tip', 'Tap the ball to use your special skill.', 'Loading tip');
INSERT INTO Type_MessageTipText (ID, Name, Name_Ref, Title, Text, Description) VALUES (2, 'Tip 2', 'Tip2', 'Tip', 'Pets attack on their own.', 'Loading tip');

-- Type_Mission
INSERT INTO Type_Mission (ID, Name, Name_Ref) VALUES (1, 'Clear a stage', 'ClearStage');
INSERT INTO Type_Mission (ID, Name, Name_Ref) VALUES (2, 'Collect gold', 'CollectGold');

-- Type_Weapon
INSERT INTO Type_Weapon (ID, Name) VALUES (1, 'Bow');
INSERT INTO Type_Weapon (ID, Name) VALUES (2, 'Crossbow');
INSERT INTO Type_Weapon (ID, Name) VALUES (3, 'Staff');

-- Type_WeaponType
INSERT INTO Type_WeaponType (ID, Name) VALUES (1, 'Ranged');
INSERT INTO Type_WeaponType (ID, Name) VALUES (2, 'Magic');

-- Weapon_lottery_Diamond
INSERT INTO Weapon_lottery_Diamond (ID, Weapon_id, Chance) VALUES (1, 4002, 70);
INSERT INTO Weapon_lottery_Diamond (ID, Weapon_id, Chance) VALUES (2, 4003, 30);

-- Weapon_lottery_Gold
INSERT INTO Weapon_lottery_Gold (ID, Weapon_id, Chance) VALUES (1, 4001, 80);
INSERT INTO Weapon_lottery_Gold (ID, Weapon_id, Chance) VALUES (2, 4002, 20);
INSERT INTO Weapon_lottery_Gold (ID, Weapon_id, Chance) VALUES (3, 4003, 10);

-- Weapon_Summon
INSERT INTO Weapon_Summon (ID, Type, Count1_Chance, Count2_Chance, Count3_Chance, Count4_Chance, Legend_Chance, Unique_Chance, Extra_Chance, Normal_Chance) VALUES (1, 1, 70, 20, 8, 2, 1, 5, 24, 70);
INSERT INTO Weapon_Summon (ID, Type, Count1_Chance, Count2_Chance, Count3_Chance, Count4_Chance, Legend_Chance, Unique_Chance, Extra_Chance, Normal_Chance) VALUES (2, 2, 50, 30, 15, 5, 5, 15, 30, 50);
