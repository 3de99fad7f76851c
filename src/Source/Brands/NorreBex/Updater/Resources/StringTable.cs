namespace App.Strings
{
    sealed internal partial class StringTable
    {
        internal static string[] Cache;
        public static string GetString375()
        {
            return Cache[375] ?? DecodeAndCache( 375, 10377, 37 );
        }
        public static string GetString376()
        {
            return Cache[376] ?? DecodeAndCache( 376, 10414, 46 );
        }
        public static string GetString377()
        {
            return Cache[377] ?? DecodeAndCache( 377, 10460, 43 );
        }
        public static string GetString378()
        {
            return Cache[378] ?? DecodeAndCache( 378, 10503, 43 );
        }
        public static string GetString379()
        {
            return Cache[379] ?? DecodeAndCache( 379, 10546, 21 );
        }
        public static string GetString380()
        {
            return Cache[380] ?? DecodeAndCache( 380, 10567, 45 );
        }
        public static string GetString381()
        {
            return Cache[381] ?? DecodeAndCache( 381, 10612, 23 );
        }
        public static string GetString382()
        {
            return Cache[382] ?? DecodeAndCache( 382, 10635, 28 );
        }
        public static string GetString383()
        {
            return Cache[383] ?? DecodeAndCache( 383, 10663, 39 );
        }
        public static string GetString384()
        {
            return Cache[384] ?? DecodeAndCache( 384, 10702, 48 );
        }
        public static string GetString385()
        {
            return Cache[385] ?? DecodeAndCache( 385, 10750, 40 );
        }
        public static string GetString386()
        {
            return Cache[386] ?? DecodeAndCache( 386, 10790, 49 );
        }
        public static string GetString387()
        {
            return Cache[387] ?? DecodeAndCache( 387, 10839, 37 );
        }
        public static string GetString388()
        {
            return Cache[388] ?? DecodeAndCache( 388, 10876, 46 );
        }
        public static string GetString389()
        {
            return Cache[389] ?? DecodeAndCache( 389, 10922, 38 );
        }
        public static string GetString390()
        {
            return Cache[390] ?? DecodeAndCache( 390, 10960, 47 );
        }
        public static string GetString391()
        {
            return Cache[391] ?? DecodeAndCache( 391, 11007, 41 );
        }
        public static string GetString392()
        {
            return Cache[392] ?? DecodeAndCache( 392, 11048, 39 );
        }
        public static string GetString393()
        {
            return Cache[393] ?? DecodeAndCache( 393, 11087, 53 );
        }
        public static string GetString394()
        {
            return Cache[394] ?? DecodeAndCache( 394, 11140, 51 );
        }
        public static string GetString395()
        {
            return Cache[395] ?? DecodeAndCache( 395, 11191, 42 );
        }
        public static string GetString396()
        {
            return Cache[396] ?? DecodeAndCache( 396, 11233, 40 );
        }
        public static string GetString397()
        {
            return Cache[397] ?? DecodeAndCache( 397, 11273, 19 );
        }
        public static string GetString398()
        {
            return Cache[398] ?? DecodeAndCache( 398, 11292, 30 );
        }
        public static string GetString399()
        {
            return Cache[399] ?? DecodeAndCache( 399, 11322, 38 );
        }
        public static string GetString400()
        {
            return Cache[400] ?? DecodeAndCache( 400, 11360, 25 );
        }
        public static string GetString401()
        {
            return Cache[401] ?? DecodeAndCache( 401, 11385, 25 );
        }
        public static string GetString402()
        {
            return Cache[402] ?? DecodeAndCache( 402, 11410, 33 );
        }
        public static string GetString403()
        {
            return Cache[403] ?? DecodeAndCache( 403, 11443, 31 );
        }
        public static string GetString404()
        {
            return Cache[404] ?? DecodeAndCache( 404, 11474, 23 );
        }
        public static string GetString405()
        {
            return Cache[405] ?? DecodeAndCache( 405, 11497, 17 );
        }
        public static string GetString406()
        {
            return Cache[406] ?? DecodeAndCache( 406, 11514, 33 );
        }
        public static string GetString407()
        {
            return Cache[407] ?? DecodeAndCache( 407, 11547, 29 );
        }
        public static string GetString408()
        {
            return Cache[408] ?? DecodeAndCache( 408, 11576, 34 );
        }
        public static string GetString409()
        {
            return Cache[409] ?? DecodeAndCache( 409, 11610, 34 );
        }
        public static string GetString410()
        {
            return Cache[410] ?? DecodeAndCache( 410, 11644, 21 );
        }
        public static string GetString411()
        {
            return Cache[411] ?? DecodeAndCache( 411, 11665, 18 );
        }
        public static string GetString412()
        {
            return Cache[412] ?? DecodeAndCache( 412, 11683, 18 );
        }
        public static string GetString413()
        {
            return Cache[413] ?? DecodeAndCache( 413, 11701, 32 );
        }
        public static string GetString414()
        {
            return Cache[414] ?? DecodeAndCache( 414, 11733, 27 );
        }
        public static string GetString415()
        {
            return Cache[415] ?? DecodeAndCache( 415, 11760, 17 );
        }
        public static string GetString416()
        {
            return Cache[416] ?? DecodeAndCache( 416, 11777, 30 );
        }
        public static string GetString417()
        {
            return Cache[417] ?? DecodeAndCache( 417, 11807, 29 );
        }
        public static string GetString418()
        {
            return Cache[418] ?? DecodeAndCache( 418, 11836, 39 );
        }
        public static string GetString419()
        {
            return Cache[419] ?? DecodeAndCache( 419, 11875, 36 );
        }
        public static string GetString420()
        {
            return Cache[420] ?? DecodeAndCache( 420, 11911, 33 );
        }
        public static string GetString421()
        {
            return Cache[421] ?? DecodeAndCache( 421, 11944, 28 );
        }
        public static string GetString422()
        {
            return Cache[422] ?? DecodeAndCache( 422, 11972, 26 );
        }
        public static string GetString423()
        {
            return Cache[423] ?? DecodeAndCache( 423, 11998, 30 );
        }
        public static string GetString424()
        {
            return Cache[424] ?? DecodeAndCache( 424, 12028, 26 );
        }
        public static string GetString425()
        {
            return Cache[425] ?? DecodeAndCache( 425, 12054, 28 );
        }
        public static string GetString426()
        {
            return Cache[426] ?? DecodeAndCache( 426, 12082, 25 );
        }
        public static string GetString427()
        {
            return Cache[427] ?? DecodeAndCache( 427, 12107, 33 );
        }
        public static string GetString428()
        {
            return Cache[428] ?? DecodeAndCache( 428, 12140, 19 );
        }
        public static string GetString429()
        {
            return Cache[429] ?? DecodeAndCache( 429, 12159, 18 );
        }
        public static string GetString430()
        {
            return Cache[430] ?? DecodeAndCache( 430, 12177, 30 );
        }
        public static string GetString431()
        {
            return Cache[431] ?? DecodeAndCache( 431, 12207, 38 );
        }
        public static string GetString432()
        {
            return Cache[432] ?? DecodeAndCache( 432, 12245, 23 );
        }
        public static string GetString433()
        {
            return Cache[433] ?? DecodeAndCache( 433, 12268, 30 );
        }
        public static string GetString434()
        {
            return Cache[434] ?? DecodeAndCache( 434, 12298, 29 );
        }
        public static string GetString435()
        {
            return Cache[435] ?? DecodeAndCache( 435, 12327, 27 );
        }
        public static string GetString436()
        {
            return Cache[436] ?? DecodeAndCache( 436, 12354, 31 );
        }
        public static string GetString437()
        {
            return Cache[437] ?? DecodeAndCache( 437, 12385, 20 );
        }
        public static string GetString438()
        {
            return Cache[438] ?? DecodeAndCache( 438, 12405, 27 );
        }
        public static string GetString439()
        {
            return Cache[439] ?? DecodeAndCache( 439, 12432, 43 );
        }
        public static string GetString440()
        {
            return Cache[440] ?? DecodeAndCache( 440, 12475, 32 );
        }
        public static string GetString441()
        {
            return Cache[441] ?? DecodeAndCache( 441, 12507, 34 );
        }
        public static string GetString442()
        {
            return Cache[442] ?? DecodeAndCache( 442, 12541, 19 );
        }
        public static string GetString443()
        {
            return Cache[443] ?? DecodeAndCache( 443, 12560, 17 );
        }
        public static string GetString444()
        {
            return Cache[444] ?? DecodeAndCache( 444, 12577, 29 );
        }
        public static string GetString445()
        {
            return Cache[445] ?? DecodeAndCache( 445, 12606, 27 );
        }
        public static string GetString446()
        {
            return Cache[446] ?? DecodeAndCache( 446, 12633, 35 );
        }
        public static string GetString447()
        {
            return Cache[447] ?? DecodeAndCache( 447, 12668, 31 );
        }
        public static string GetString448()
        {
            return Cache[448] ?? DecodeAndCache( 448, 12699, 20 );
        }
        public static string GetString449()
        {
            return Cache[449] ?? DecodeAndCache( 449, 12719, 31 );
        }
        public static string GetString450()
        {
            return Cache[450] ?? DecodeAndCache( 450, 12750, 25 );
        }
        public static string GetString451()
        {
            return Cache[451] ?? DecodeAndCache( 451, 12775, 24 );
        }
        public static string GetString452()
        {
            return Cache[452] ?? DecodeAndCache( 452, 12799, 28 );
        }
        public static string GetString453()
        {
            return Cache[453] ?? DecodeAndCache( 453, 12827, 29 );
        }
        public static string GetString454()
        {
            return Cache[454] ?? DecodeAndCache( 454, 12856, 29 );
        }
        public static string GetString455()
        {
            return Cache[455] ?? DecodeAndCache( 455, 12885, 21 );
        }
        public static string GetString456()
        {
            return Cache[456] ?? DecodeAndCache( 456, 12906, 23 );
        }
        public static string GetString457()
        {
            return Cache[457] ?? DecodeAndCache( 457, 12929, 25 );
        }
        public static string GetString458()
        {
            return Cache[458] ?? DecodeAndCache( 458, 12954, 21 );
        }
        public static string GetString459()
        {
            return Cache[459] ?? DecodeAndCache( 459, 12975, 35 );
        }
        public static string GetString460()
        {
            return Cache[460] ?? DecodeAndCache( 460, 13010, 28 );
        }
        public static string GetString461()
        {
            return Cache[461] ?? DecodeAndCache( 461, 13038, 39 );
        }
        public static string GetString462()
        {
            return Cache[462] ?? DecodeAndCache( 462, 13077, 29 );
        }
        public static string GetString463()
        {
            return Cache[463] ?? DecodeAndCache( 463, 13106, 27 );
        }
        public static string GetString464()
        {
            return Cache[464] ?? DecodeAndCache( 464, 13133, 31 );
        }
        public static string GetString465()
        {
            return Cache[465] ?? DecodeAndCache( 465, 13164, 33 );
        }
        public static string GetString466()
        {
            return Cache[466] ?? DecodeAndCache( 466, 13197, 33 );
        }
        public static string GetString467()
        {
            return Cache[467] ?? DecodeAndCache( 467, 13230, 41 );
        }
        public static string GetString468()
        {
            return Cache[468] ?? DecodeAndCache( 468, 13271, 33 );
        }
        public static string GetString469()
        {
            return Cache[469] ?? DecodeAndCache( 469, 13304, 31 );
        }
        public static string GetString470()
        {
            return Cache[470] ?? DecodeAndCache( 470, 13335, 20 );
        }
        public static string GetString471()
        {
            return Cache[471] ?? DecodeAndCache( 471, 13355, 18 );
        }
        public static string GetString472()
        {
            return Cache[472] ?? DecodeAndCache( 472, 13373, 13 );
        }
        public static string GetString473()
        {
            return Cache[473] ?? DecodeAndCache( 473, 13386, 32 );
        }
        public static string GetString474()
        {
            return Cache[474] ?? DecodeAndCache( 474, 13418, 39 );
        }
        public static string GetString475()
        {
            return Cache[475] ?? DecodeAndCache( 475, 13457, 19 );
        }
        public static string GetString476()
        {
            return Cache[476] ?? DecodeAndCache( 476, 13476, 24 );
        }
        public static string GetString477()
        {
            return Cache[477] ?? DecodeAndCache( 477, 13500, 29 );
        }
        public static string GetString478()
        {
            return Cache[478] ?? DecodeAndCache( 478, 13529, 38 );
        }
        public static string GetString479()
        {
            return Cache[479] ?? DecodeAndCache( 479, 13567, 31 );
        }
        public static string GetString480()
        {
            return Cache[480] ?? DecodeAndCache( 480, 13598, 29 );
        }
        public static string GetString481()
        {
            return Cache[481] ?? DecodeAndCache( 481, 13627, 22 );
        }
        public static string GetString482()
        {
            return Cache[482] ?? DecodeAndCache( 482, 13649, 32 );
        }
        public static string GetString483()
        {
            return Cache[483] ?? DecodeAndCache( 483, 13681, 24 );
        }
        public static string GetString484()
        {
            return Cache[484] ?? DecodeAndCache( 484, 13705, 28 );
        }
        public static string GetString485()
        {
            return Cache[485] ?? DecodeAndCache( 485, 13733, 21 );
        }
        public static string GetString486()
        {
            return Cache[486] ?? DecodeAndCache( 486, 13754, 24 );
        }
        public static string GetString487()
        {
            return Cache[487] ?? DecodeAndCache( 487, 13778, 23 );
        }
        public static string GetString488()
        {
            return Cache[488] ?? DecodeAndCache( 488, 13801, 26 );
        }
        public static string GetString489()
        {
            return Cache[489] ?? DecodeAndCache( 489, 13827, 26 );
        }
        public static string GetString490()
        {
            return Cache[490] ?? DecodeAndCache( 490, 13853, 33 );
        }
        public static string GetString491()
        {
            return Cache[491] ?? DecodeAndCache( 491, 13886, 35 );
        }
        public static string GetString492()
        {
            return Cache[492] ?? DecodeAndCache( 492, 13921, 29 );
        }
        public static string GetString493()
        {
            return Cache[493] ?? DecodeAndCache( 493, 13950, 23 );
        }
        public static string GetString494()
        {
            return Cache[494] ?? DecodeAndCache( 494, 13973, 17 );
        }
        public static string GetString495()
        {
            return Cache[495] ?? DecodeAndCache( 495, 13990, 22 );
        }
        public static string GetString496()
        {
            return Cache[496] ?? DecodeAndCache( 496, 14012, 19 );
        }
        public static string GetString497()
        {
            return Cache[497] ?? DecodeAndCache( 497, 14031, 26 );
        }
        public static string GetString498()
        {
            return Cache[498] ?? DecodeAndCache( 498, 14057, 22 );
        }
        public static string GetString499()
        {
            return Cache[499] ?? DecodeAndCache( 499, 14079, 28 );
        }
        public static string GetString500()
        {
            return Cache[500] ?? DecodeAndCache( 500, 14107, 19 );
        }
        public static string GetString501()
        {
            return Cache[501] ?? DecodeAndCache( 501, 14126, 33 );
        }
        public static string GetString502()
        {
            return Cache[502] ?? DecodeAndCache( 502, 14159, 19 );
        }
        public static string GetString503()
        {
            return Cache[503] ?? DecodeAndCache( 503, 14178, 19 );
        }
        public static string GetString504()
        {
            return Cache[504] ?? DecodeAndCache( 504, 14197, 19 );
        }
        public static string GetString505()
        {
            return Cache[505] ?? DecodeAndCache( 505, 14216, 23 );
        }
        public static string GetString506()
        {
            return Cache[506] ?? DecodeAndCache( 506, 14239, 23 );
        }
        public static string GetString507()
        {
            return Cache[507] ?? DecodeAndCache( 507, 14262, 18 );
        }
        public static string GetString508()
        {
            return Cache[508] ?? DecodeAndCache( 508, 14280, 33 );
        }
        public static string GetString509()
        {
            return Cache[509] ?? DecodeAndCache( 509, 14313, 25 );
        }
        public static string GetString510()
        {
            return Cache[510] ?? DecodeAndCache( 510, 14338, 27 );
        }
        public static string GetString511()
        {
            return Cache[511] ?? DecodeAndCache( 511, 14365, 31 );
        }
        public static string GetString512()
        {
            return Cache[512] ?? DecodeAndCache( 512, 14396, 25 );
        }
        public static string GetString513()
        {
            return Cache[513] ?? DecodeAndCache( 513, 14421, 27 );
        }
        public static string GetString514()
        {
            return Cache[514] ?? DecodeAndCache( 514, 14448, 29 );
        }
        public static string GetString515()
        {
            return Cache[515] ?? DecodeAndCache( 515, 14477, 28 );
        }
        public static string GetString516()
        {
            return Cache[516] ?? DecodeAndCache( 516, 14505, 27 );
        }
        public static string GetString517()
        {
            return Cache[517] ?? DecodeAndCache( 517, 14532, 29 );
        }
        public static string GetString518()
        {
            return Cache[518] ?? DecodeAndCache( 518, 14561, 35 );
        }
        public static string GetString519()
        {
            return Cache[519] ?? DecodeAndCache( 519, 14596, 30 );
        }
        public static string GetString520()
        {
            return Cache[520] ?? DecodeAndCache( 520, 14626, 41 );
        }
        public static string GetString521()
        {
            return Cache[521] ?? DecodeAndCache( 521, 14667, 54 );
        }
        public static string GetString522()
        {
            return Cache[522] ?? DecodeAndCache( 522, 14721, 36 );
        }
        public static string GetString523()
        {
            return Cache[523] ?? DecodeAndCache( 523, 14757, 30 );
        }
        public static string GetString524()
        {
            return Cache[524] ?? DecodeAndCache( 524, 14787, 64 );
        }
        public static string GetString525()
        {
            return Cache[525] ?? DecodeAndCache( 525, 14851, 60 );
        }
        public static string GetString526()
        {
            return Cache[526] ?? DecodeAndCache( 526, 14911, 11 );
        }
        public static string GetString527()
        {
            return Cache[527] ?? DecodeAndCache( 527, 14922, 54 );
        }
        public static string GetString528()
        {
            return Cache[528] ?? DecodeAndCache( 528, 14976, 64 );
        }
        public static string GetString529()
        {
            return Cache[529] ?? DecodeAndCache( 529, 15040, 56 );
        }
        public static string GetString530()
        {
            return Cache[530] ?? DecodeAndCache( 530, 15101, 63 );
        }
        public static string GetString531()
        {
            return Cache[531] ?? DecodeAndCache( 531, 15164, 45 );
        }
        public static string GetString532()
        {
            return Cache[532] ?? DecodeAndCache( 532, 15209, 86 );
        }
        public static string GetString533()
        {
            return Cache[533] ?? DecodeAndCache( 533, 15295, 98 );
        }
        public static string GetString534()
        {
            return Cache[534] ?? DecodeAndCache( 534, 15393, 82 );
        }
        public static string GetString535()
        {
            return Cache[535] ?? DecodeAndCache( 535, 15475, 3 );
        }
        public static string GetString536()
        {
            return Cache[536] ?? DecodeAndCache( 536, 15478, 59 );
        }
        public static string GetString537()
        {
            return Cache[537] ?? DecodeAndCache( 537, 15537, 13 );
        }
        public static string GetString538()
        {
            return Cache[538] ?? DecodeAndCache( 538, 15550, 48 );
        }
        public static string GetString539()
        {
            return Cache[539] ?? DecodeAndCache( 539, 15598, 40 );
        }
        public static string GetString540()
        {
            return Cache[540] ?? DecodeAndCache( 540, 15638, 50 );
        }
        public static string GetString541()
        {
            return Cache[541] ?? DecodeAndCache( 541, 15688, 59 );
        }
        public static string GetString542()
        {
            return Cache[542] ?? DecodeAndCache( 542, 15747, 12 );
        }
        public static string GetString543()
        {
            return Cache[543] ?? DecodeAndCache( 543, 15759, 1 );
        }
        public static string GetString544()
        {
            return Cache[544] ?? DecodeAndCache( 544, 23154, 15 );
        }
        public static string GetString545()
        {
            return Cache[545] ?? DecodeAndCache( 545, 15774, 18 );
        }
        public static string GetString546()
        {
            return Cache[546] ?? DecodeAndCache( 546, 15792, 17 );
        }
        public static string GetString547()
        {
            return Cache[547] ?? DecodeAndCache( 547, 15809, 21 );
        }
        public static string GetString548()
        {
            return Cache[548] ?? DecodeAndCache( 548, 15830, 19 );
        }
        public static string GetString549()
        {
            return Cache[549] ?? DecodeAndCache( 549, 15849, 2 );
        }
        public static string GetString550()
        {
            return Cache[550] ?? DecodeAndCache( 550, 15851, 3 );
        }
        public static string GetString551()
        {
            return Cache[551] ?? DecodeAndCache( 551, 15854, 15 );
        }
        public static string GetString552()
        {
            return Cache[552] ?? DecodeAndCache( 552, 15869, 2 );
        }
        public static string GetString553()
        {
            return Cache[553] ?? DecodeAndCache( 553, 15871, 21 );
        }
        public static string GetString554()
        {
            return Cache[554] ?? DecodeAndCache( 554, 15892, 2 );
        }
        public static string GetString555()
        {
            return Cache[555] ?? DecodeAndCache( 555, 15894, 13 );
        }
        public static string GetString556()
        {
            return Cache[556] ?? DecodeAndCache( 556, 15907, 17 );
        }
        public static string GetString557()
        {
            return Cache[557] ?? DecodeAndCache( 557, 15924, 1 );
        }
        public static string GetString558()
        {
            return Cache[558] ?? DecodeAndCache( 558, 15925, 5 );
        }
        public static string GetString559()
        {
            return Cache[559] ?? DecodeAndCache( 559, 15930, 13 );
        }
        public static string GetString560()
        {
            return Cache[560] ?? DecodeAndCache( 560, 15943, 34 );
        }
        public static string GetString561()
        {
            return Cache[561] ?? DecodeAndCache( 561, 15977, 19 );
        }
        public static string GetString562()
        {
            return Cache[562] ?? DecodeAndCache( 562, 15996, 11 );
        }
        public static string GetString563()
        {
            return Cache[563] ?? DecodeAndCache( 563, 16007, 14 );
        }
        public static string GetString564()
        {
            return Cache[564] ?? DecodeAndCache( 564, 16021, 8 );
        }
        public static string GetString565()
        {
            return Cache[565] ?? DecodeAndCache( 565, 16029, 24 );
        }
        public static string GetString566()
        {
            return Cache[566] ?? DecodeAndCache( 566, 16053, 40 );
        }
        public static string GetString567()
        {
            return Cache[567] ?? DecodeAndCache( 567, 16093, 37 );
        }
        public static string GetString568()
        {
            return Cache[568] ?? DecodeAndCache( 568, 16130, 11 );
        }
        public static string GetString569()
        {
            return Cache[569] ?? DecodeAndCache( 569, 16141, 44 );
        }
        public static string GetString570()
        {
            return Cache[570] ?? DecodeAndCache( 570, 16185, 11 );
        }
        public static string GetString571()
        {
            return Cache[571] ?? DecodeAndCache( 571, 16196, 13 );
        }
        public static string GetString572()
        {
            return Cache[572] ?? DecodeAndCache( 572, 16209, 38 );
        }
        public static string GetString573()
        {
            return Cache[573] ?? DecodeAndCache( 573, 16247, 38 );
        }
        public static string GetString574()
        {
            return Cache[574] ?? DecodeAndCache( 574, 16285, 27 );
        }
        public static string GetString575()
        {
            return Cache[575] ?? DecodeAndCache( 575, 16312, 37 );
        }
        public static string GetString576()
        {
            return Cache[576] ?? DecodeAndCache( 576, 16349, 37 );
        }
        public static string GetString577()
        {
            return Cache[577] ?? DecodeAndCache( 577, 16386, 48 );
        }
        public static string GetString578()
        {
            return Cache[578] ?? DecodeAndCache( 578, 16434, 46 );
        }
        public static string GetString579()
        {
            return Cache[579] ?? DecodeAndCache( 579, 16480, 34 );
        }
        public static string GetString580()
        {
            return Cache[580] ?? DecodeAndCache( 580, 16514, 12 );
        }
        public static string GetString581()
        {
            return Cache[581] ?? DecodeAndCache( 581, 16526, 19 );
        }
        public static string GetString582()
        {
            return Cache[582] ?? DecodeAndCache( 582, 16545, 7 );
        }
        public static string GetString583()
        {
            return Cache[583] ?? DecodeAndCache( 583, 16552, 6 );
        }
        public static string GetString584()
        {
            return Cache[584] ?? DecodeAndCache( 584, 16558, 21 );
        }
        public static string GetString585()
        {
            return Cache[585] ?? DecodeAndCache( 585, 16579, 16 );
        }
        public static string GetString586()
        {
            return Cache[586] ?? DecodeAndCache( 586, 16595, 13 );
        }
        public static string GetString587()
        {
            return Cache[587] ?? DecodeAndCache( 587, 16608, 31 );
        }
        public static string GetString588()
        {
            return Cache[588] ?? DecodeAndCache( 588, 16639, 22 );
        }
        public static string GetString589()
        {
            return Cache[589] ?? DecodeAndCache( 589, 16661, 18 );
        }
        public static string GetString590()
        {
            return Cache[590] ?? DecodeAndCache( 590, 16679, 43 );
        }
        public static string GetString591()
        {
            return Cache[591] ?? DecodeAndCache( 591, 16722, 60 );
        }
        public static string GetString592()
        {
            return Cache[592] ?? DecodeAndCache( 592, 16782, 49 );
        }
        public static string GetString593()
        {
            return Cache[593] ?? DecodeAndCache( 593, 16831, 46 );
        }
        public static string GetString594()
        {
            return Cache[594] ?? DecodeAndCache( 594, 16877, 53 );
        }
        public static string GetString595()
        {
            return Cache[595] ?? DecodeAndCache( 595, 16930, 39 );
        }
        public static string GetString596()
        {
            return Cache[596] ?? DecodeAndCache( 596, 16969, 29 );
        }
        public static string GetString597()
        {
            return Cache[597] ?? DecodeAndCache( 597, 16998, 45 );
        }
        public static string GetString598()
        {
            return Cache[598] ?? DecodeAndCache( 598, 17043, 4 );
        }
        public static string GetString599()
        {
            return Cache[599] ?? DecodeAndCache( 599, 17047, 34 );
        }
        public static string GetString600()
        {
            return Cache[600] ?? DecodeAndCache( 600, 17081, 35 );
        }
        public static string GetString601()
        {
            return Cache[601] ?? DecodeAndCache( 601, 17116, 10 );
        }
        public static string GetString602()
        {
            return Cache[602] ?? DecodeAndCache( 602, 17126, 61 );
        }
        public static string GetString603()
        {
            return Cache[603] ?? DecodeAndCache( 603, 17187, 43 );
        }
        public static string GetString604()
        {
            return Cache[604] ?? DecodeAndCache( 604, 17230, 42 );
        }
        public static string GetString605()
        {
            return Cache[605] ?? DecodeAndCache( 605, 17272, 17 );
        }
        public static string GetString606()
        {
            return Cache[606] ?? DecodeAndCache( 606, 17289, 16 );
        }
        public static string GetString607()
        {
            return Cache[607] ?? DecodeAndCache( 607, 17305, 9 );
        }
        public static string GetString608()
        {
            return Cache[608] ?? DecodeAndCache( 608, 17314, 9 );
        }
        public static string GetString609()
        {
            return Cache[609] ?? DecodeAndCache( 609, 17323, 68 );
        }
        public static string GetString610()
        {
            return Cache[610] ?? DecodeAndCache( 610, 17391, 18 );
        }
        public static string GetString611()
        {
            return Cache[611] ?? DecodeAndCache( 611, 17409, 10 );
        }
        public static string GetString612()
        {
            return Cache[612] ?? DecodeAndCache( 612, 17419, 18 );
        }
        public static string GetString613()
        {
            return Cache[613] ?? DecodeAndCache( 613, 17437, 14 );
        }
        public static string GetString614()
        {
            return Cache[614] ?? DecodeAndCache( 614, 17451, 28 );
        }
        public static string GetString615()
        {
            return Cache[615] ?? DecodeAndCache( 615, 17479, 19 );
        }
        public static string GetString616()
        {
            return Cache[616] ?? DecodeAndCache( 616, 17498, 23 );
        }
        public static string GetString617()
        {
            return Cache[617] ?? DecodeAndCache( 617, 17521, 7 );
        }
        public static string GetString618()
        {
            return Cache[618] ?? DecodeAndCache( 618, 17528, 16 );
        }
        public static string GetString619()
        {
            return Cache[619] ?? DecodeAndCache( 619, 17544, 15 );
        }
        public static string GetString620()
        {
            return Cache[620] ?? DecodeAndCache( 620, 17559, 16 );
        }
        public static string GetString621()
        {
            return Cache[621] ?? DecodeAndCache( 621, 17575, 34 );
        }
        public static string GetString622()
        {
            return Cache[622] ?? DecodeAndCache( 622, 17609, 0 );
        }
        public static string GetString623()
        {
            return Cache[623] ?? DecodeAndCache( 623, 17609, 50 );
        }
        public static string GetString624()
        {
            return Cache[624] ?? DecodeAndCache( 624, 17659, 59 );
        }
        public static string GetString625()
        {
            return Cache[625] ?? DecodeAndCache( 625, 17718, 56 );
        }
        public static string GetString626()
        {
            return Cache[626] ?? DecodeAndCache( 626, 17774, 24 );
        }
        public static string GetString627()
        {
            return Cache[627] ?? DecodeAndCache( 627, 17798, 43 );
        }
        public static string GetString628()
        {
            return Cache[628] ?? DecodeAndCache( 628, 17841, 13 );
        }
        public static string GetString629()
        {
            return Cache[629] ?? DecodeAndCache( 629, 17854, 5 );
        }
        public static string GetString630()
        {
            return Cache[630] ?? DecodeAndCache( 630, 17859, 18 );
        }
        public static string GetString631()
        {
            return Cache[631] ?? DecodeAndCache( 631, 17877, 12 );
        }
        public static string GetString632()
        {
            return Cache[632] ?? DecodeAndCache( 632, 17889, 54 );
        }
        public static string GetString633()
        {
            return Cache[633] ?? DecodeAndCache( 633, 17943, 22 );
        }
        public static string GetString634()
        {
            return Cache[634] ?? DecodeAndCache( 634, 17965, 32 );
        }
        public static string GetString635()
        {
            return Cache[635] ?? DecodeAndCache( 635, 17997, 12 );
        }
        public static string GetString636()
        {
            return Cache[636] ?? DecodeAndCache( 636, 18009, 60 );
        }
        public static string GetString637()
        {
            return Cache[637] ?? DecodeAndCache( 637, 18069, 26 );
        }
        public static string GetString638()
        {
            return Cache[638] ?? DecodeAndCache( 638, 18095, 31 );
        }
        public static string GetString639()
        {
            return Cache[639] ?? DecodeAndCache( 639, 18126, 56 );
        }
        public static string GetString640()
        {
            return Cache[640] ?? DecodeAndCache( 640, 18182, 69 );
        }
        public static string GetString641()
        {
            return Cache[641] ?? DecodeAndCache( 641, 18251, 50 );
        }
        public static string GetString642()
        {
            return Cache[642] ?? DecodeAndCache( 642, 18301, 49 );
        }
        public static string GetString643()
        {
            return Cache[643] ?? DecodeAndCache( 643, 18350, 59 );
        }
        public static string GetString644()
        {
            return Cache[644] ?? DecodeAndCache( 644, 18409, 211 );
        }
        public static string GetString645()
        {
            return Cache[645] ?? DecodeAndCache( 645, 18620, 88 );
        }
        public static string GetString646()
        {
            return Cache[646] ?? DecodeAndCache( 646, 18708, 84 );
        }
        public static string GetString647()
        {
            return Cache[647] ?? DecodeAndCache( 647, 18792, 86 );
        }
        public static string GetString648()
        {
            return Cache[648] ?? DecodeAndCache( 648, 18878, 52 );
        }
        public static string GetString649()
        {
            return Cache[649] ?? DecodeAndCache( 649, 18930, 25 );
        }
        public static string GetString650()
        {
            return Cache[650] ?? DecodeAndCache( 650, 18955, 16 );
        }
        public static string GetString651()
        {
            return Cache[651] ?? DecodeAndCache( 651, 18971, 64 );
        }
        public static string GetString652()
        {
            return Cache[652] ?? DecodeAndCache( 652, 19035, 59 );
        }
        public static string GetString653()
        {
            return Cache[653] ?? DecodeAndCache( 653, 19094, 34 );
        }
        public static string GetString654()
        {
            return Cache[654] ?? DecodeAndCache( 654, 19128, 71 );
        }
        public static string GetString655()
        {
            return Cache[655] ?? DecodeAndCache( 655, 19199, 39 );
        }
        public static string GetString656()
        {
            return Cache[656] ?? DecodeAndCache( 656, 19238, 37 );
        }
        public static string GetString657()
        {
            return Cache[657] ?? DecodeAndCache( 657, 19275, 40 );
        }
        public static string GetString658()
        {
            return Cache[658] ?? DecodeAndCache( 658, 19315, 38 );
        }
        public static string GetString659()
        {
            return Cache[659] ?? DecodeAndCache( 659, 19353, 30 );
        }
        public static string GetString660()
        {
            return Cache[660] ?? DecodeAndCache( 660, 19383, 44 );
        }
        public static string GetString661()
        {
            return Cache[661] ?? DecodeAndCache( 661, 19427, 48 );
        }
        public static string GetString662()
        {
            return Cache[662] ?? DecodeAndCache( 662, 19475, 1 );
        }
        public static string GetString663()
        {
            return Cache[663] ?? DecodeAndCache( 663, 19476, 11 );
        }
        public static string GetString664()
        {
            return Cache[664] ?? DecodeAndCache( 664, 19487, 18 );
        }
        public static string GetString665()
        {
            return Cache[665] ?? DecodeAndCache( 665, 19505, 16 );
        }
        public static string GetString666()
        {
            return Cache[666] ?? DecodeAndCache( 666, 19521, 13 );
        }
        public static string GetString667()
        {
            return Cache[667] ?? DecodeAndCache( 667, 19534, 10 );
        }
        public static string GetString668()
        {
            return Cache[668] ?? DecodeAndCache( 668, 19544, 21 );
        }
        public static string GetString669()
        {
            return Cache[669] ?? DecodeAndCache( 669, 19565, 22 );
        }
        public static string GetString670()
        {
            return Cache[670] ?? DecodeAndCache( 670, 19587, 15 );
        }
        public static string GetString671()
        {
            return Cache[671] ?? DecodeAndCache( 671, 19602, 13 );
        }
        public static string GetString672()
        {
            return Cache[672] ?? DecodeAndCache( 672, 19615, 4 );
        }
        public static string GetString673()
        {
            return Cache[673] ?? DecodeAndCache( 673, 19619, 8 );
        }
        public static string GetString674()
        {
            return Cache[674] ?? DecodeAndCache( 674, 19627, 9 );
        }
        public static string GetString675()
        {
            return Cache[675] ?? DecodeAndCache( 675, 19636, 14 );
        }
        public static string GetString676()
        {
            return Cache[676] ?? DecodeAndCache( 676, 19650, 16 );
        }
        public static string GetString677()
        {
            return Cache[677] ?? DecodeAndCache( 677, 19666, 53 );
        }
        public static string GetString678()
        {
            return Cache[678] ?? DecodeAndCache( 678, 19719, 12 );
        }
        public static string GetString679()
        {
            return Cache[679] ?? DecodeAndCache( 679, 19731, 24 );
        }
        public static string GetString680()
        {
            return Cache[680] ?? DecodeAndCache( 680, 19755, 21 );
        }
        public static string GetString681()
        {
            return Cache[681] ?? DecodeAndCache( 681, 19776, 36 );
        }
        public static string GetString682()
        {
            return Cache[682] ?? DecodeAndCache( 682, 19812, 31 );
        }
        public static string GetString683()
        {
            return Cache[683] ?? DecodeAndCache( 683, 19843, 76 );
        }
        public static string GetString684()
        {
            return Cache[684] ?? DecodeAndCache( 684, 19919, 80 );
        }
        public static string GetString685()
        {
            return Cache[685] ?? DecodeAndCache( 685, 19999, 39 );
        }
        public static string GetString686()
        {
            return Cache[686] ?? DecodeAndCache( 686, 20038, 40 );
        }
        public static string GetString687()
        {
            return Cache[687] ?? DecodeAndCache( 687, 20078, 31 );
        }
        public static string GetString688()
        {
            return Cache[688] ?? DecodeAndCache( 688, 20109, 73 );
        }
        public static string GetString689()
        {
            return Cache[689] ?? DecodeAndCache( 689, 20182, 55 );
        }
        public static string GetString690()
        {
            return Cache[690] ?? DecodeAndCache( 690, 20237, 65 );
        }
        public static string GetString691()
        {
            return Cache[691] ?? DecodeAndCache( 691, 20302, 56 );
        }
        public static string GetString692()
        {
            return Cache[692] ?? DecodeAndCache( 692, 20358, 52 );
        }
        public static string GetString693()
        {
            return Cache[693] ?? DecodeAndCache( 693, 20410, 55 );
        }
        public static string GetString694()
        {
            return Cache[694] ?? DecodeAndCache( 694, 20465, 78 );
        }
        public static string GetString695()
        {
            return Cache[695] ?? DecodeAndCache( 695, 20543, 83 );
        }
        public static string GetString696()
        {
            return Cache[696] ?? DecodeAndCache( 696, 20626, 26 );
        }
        public static string GetString697()
        {
            return Cache[697] ?? DecodeAndCache( 697, 20652, 52 );
        }
        public static string GetString698()
        {
            return Cache[698] ?? DecodeAndCache( 698, 20704, 41 );
        }
        public static string GetString699()
        {
            return Cache[699] ?? DecodeAndCache( 699, 20745, 69 );
        }
        public static string GetString700()
        {
            return Cache[700] ?? DecodeAndCache( 700, 20814, 77 );
        }
        public static string GetString701()
        {
            return Cache[701] ?? DecodeAndCache( 701, 20891, 34 );
        }
        public static string GetString702()
        {
            return Cache[702] ?? DecodeAndCache( 702, 20925, 109 );
        }
        public static string GetString703()
        {
            return Cache[703] ?? DecodeAndCache( 703, 21034, 52 );
        }
        public static string GetString704()
        {
            return Cache[704] ?? DecodeAndCache( 704, 21086, 30 );
        }
        public static string GetString705()
        {
            return Cache[705] ?? DecodeAndCache( 705, 21116, 57 );
        }
        public static string GetString706()
        {
            return Cache[706] ?? DecodeAndCache( 706, 21173, 95 );
        }
        public static string GetString707()
        {
            return Cache[707] ?? DecodeAndCache( 707, 21268, 46 );
        }
        public static string GetString708()
        {
            return Cache[708] ?? DecodeAndCache( 708, 21314, 16 );
        }
        public static string GetString709()
        {
            return Cache[709] ?? DecodeAndCache( 709, 21330, 18 );
        }
        public static string GetString710()
        {
            return Cache[710] ?? DecodeAndCache( 710, 21348, 9 );
        }
        public static string GetString711()
        {
            return Cache[711] ?? DecodeAndCache( 711, 21357, 15 );
        }
        public static string GetString712()
        {
            return Cache[712] ?? DecodeAndCache( 712, 21372, 23 );
        }
        public static string GetString713()
        {
            return Cache[713] ?? DecodeAndCache( 713, 21395, 14 );
        }
        public static string GetString714()
        {
            return Cache[714] ?? DecodeAndCache( 714, 21409, 13 );
        }
        public static string GetString715()
        {
            return Cache[715] ?? DecodeAndCache( 715, 21422, 34 );
        }
        public static string GetString716()
        {
            return Cache[716] ?? DecodeAndCache( 716, 21456, 19 );
        }
        public static string GetString717()
        {
            return Cache[717] ?? DecodeAndCache( 717, 21475, 46 );
        }
        public static string GetString718()
        {
            return Cache[718] ?? DecodeAndCache( 718, 21521, 11 );
        }
        public static string GetString719()
        {
            return Cache[719] ?? DecodeAndCache( 719, 21532, 74 );
        }
        public static string GetString720()
        {
            return Cache[720] ?? DecodeAndCache( 720, 21606, 49 );
        }
        public static string GetString721()
        {
            return Cache[721] ?? DecodeAndCache( 721, 21655, 19 );
        }
        public static string GetString722()
        {
            return Cache[722] ?? DecodeAndCache( 722, 21674, 23 );
        }
        public static string GetString723()
        {
            return Cache[723] ?? DecodeAndCache( 723, 21697, 21 );
        }
        public static string GetString724()
        {
            return Cache[724] ?? DecodeAndCache( 724, 21718, 35 );
        }
        public static string GetString725()
        {
            return Cache[725] ?? DecodeAndCache( 725, 21753, 22 );
        }
        public static string GetString726()
        {
            return Cache[726] ?? DecodeAndCache( 726, 21775, 22 );
        }
        public static string GetString727()
        {
            return Cache[727] ?? DecodeAndCache( 727, 21797, 18 );
        }
        public static string GetString728()
        {
            return Cache[728] ?? DecodeAndCache( 728, 21815, 294 );
        }
        public static string GetString729()
        {
            return Cache[729] ?? DecodeAndCache( 729, 22109, 78 );
        }
        public static string GetString730()
        {
            return Cache[730] ?? DecodeAndCache( 730, 22187, 77 );
        }
        public static string GetString731()
        {
            return Cache[731] ?? DecodeAndCache( 731, 22264, 33 );
        }
        public static string GetString732()
        {
            return Cache[732] ?? DecodeAndCache( 732, 22297, 35 );
        }
        public static string GetString733()
        {
            return Cache[733] ?? DecodeAndCache( 733, 22332, 34 );
        }
        public static string GetString734()
        {
            return Cache[734] ?? DecodeAndCache( 734, 22366, 73 );
        }
        public static string GetString735()
        {
            return Cache[735] ?? DecodeAndCache( 735, 22439, 21 );
        }
        public static string GetString736()
        {
            return Cache[736] ?? DecodeAndCache( 736, 22477, 26 );
        }
        public static string GetString737()
        {
            return Cache[737] ?? DecodeAndCache( 737, 22503, 26 );
        }
        public static string GetString738()
        {
            return Cache[738] ?? DecodeAndCache( 738, 22529, 21 );
        }
        public static string GetString739()
        {
            return Cache[739] ?? DecodeAndCache( 739, 22550, 32 );
        }
        public static string GetString740()
        {
            return Cache[740] ?? DecodeAndCache( 740, 22582, 23 );
        }
        public static string GetString741()
        {
            return Cache[741] ?? DecodeAndCache( 741, 22605, 21 );
        }
        public static string GetString742()
        {
            return Cache[742] ?? DecodeAndCache( 742, 22626, 9 );
        }
        public static string GetString743()
        {
            return Cache[743] ?? DecodeAndCache( 743, 22635, 5 );
        }
        public static string GetString744()
        {
            return Cache[744] ?? DecodeAndCache( 744, 22640, 4 );
        }
        public static string GetString745()
        {
            return Cache[745] ?? DecodeAndCache( 745, 22645, 4 );
        }
        public static string GetString746()
        {
            return Cache[746] ?? DecodeAndCache( 746, 22649, 4 );
        }
        public static string GetString747()
        {
            return Cache[747] ?? DecodeAndCache( 747, 22653, 0 );
        }
        public static string GetString748()
        {
            return Cache[748] ?? DecodeAndCache( 748, 22657, 14 );
        }
        public static string GetString749()
        {
            return Cache[749] ?? DecodeAndCache( 749, 22671, 27 );
        }
    }
}
