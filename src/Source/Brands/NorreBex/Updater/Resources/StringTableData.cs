namespace App.Strings
{
    sealed internal partial class StringTable
    {
        static StringTable()
        {
            Cache = new string[815];
        }

        /// <summary>
        /// The string data: each GetStringN reads its value at its offset and length.
        /// </summary>
        private static readonly string Data = string.Concat(
            "({0}, {1})", // 0
            "SoftwareUpdate", // 1
            "Unknown: ", // 2
            "A DataCollector was already created; the new one replaces it", // 3
            "Collecting the profile data and monitoring the runtime queue", // 4
            "Collecting the profile data failed", // 5
            "PrimaryScreenHeight", // 6
            "PrimaryScreenWidth", // 7
            "VirtualScreenHeight", // 8
            "VirtualScreenWidth", // 9
            "SELECT AdapterRAM FROM Win32_VideoController", // 10
            "GraphicCardVideoMemory", // 11
            "AdapterRAM", // 12
            "Reading the hardware data through WMI failed", // 13
            "SELECT Name, ProcessorId, Architecture FROM Win32_Processor", // 14
            "ProcessorName", // 15
            "Name", // 16
            "ProcessorId", // 17
            "ProcessorId", // 18
            "Architecture", // 19
            "ProcessorArchitecture", // 20
            "x86", // 21
            "MIPS", // 22
            "Alpha", // 23
            "PowerPC", // 24
            "ARM", // 25
            "ia64", // 26
            "x64", // 27
            "Other", // 28
            "Hardware", // 29
            "ScreenScaling", // 30
            "OSVersion", // 31
            "WindowsProductName", // 32
            "WindowsReleaseId", // 33
            "Is64BitOperatingSystem", // 34
            "ClrVersion", // 35
            "DotNetFrameworkVersion", // 36
            "Culture", // 37
            "TimeZone", // 38
            "UtcOffset", // 39
            "Country", // 40
            "KeyboardLanguage", // 41
            "IsVirtualMachine", // 42
            "General", // 43
            "DnsSuffixes", // 44
            "IsUserAdministrator", // 45
            "InstalledInProgramFiles", // 46
            "FncClientIds", // 47
            "%WINDOWS_LONG%", // 48
            "Reading the Windows product name from winbrand.dll failed", // 49
            "en-US", // 50
            "F", // 51
            "Reading the UTC offset failed", // 52
            "Error: ", // 53
            "Reading the screen scaling failed", // 54
            "Reading the scaling factor of the main window failed", // 55
            "Reading the country failed", // 56
            "Unsupported", // 57
            "Reading the keyboard language failed", // 58
            "Unknown", // 59
            "http\\shell\\open\\command", // 60
            ".exe", // 61
            "\"", // 62
            "Error ", // 63
            ": ", // 64
            " for ", // 65
            "DefaultBrowser", // 66
            "DefaultBrowserVersion", // 67
            ";", // 68
            " - ", // 69
            "not checked", // 70
            "Checking the administrators group for user ", // 71
            "Reading the Windows identity failed", // 72
            "identity not readable: ", // 73
            "User is administrator: ", // 74
            "user not found", // 75
            "The domain controller cannot be reached", // 76
            "The computer is not in a domain", // 77
            "Checking the domain failed", // 78
            "Looking up the user on the local machine", // 79
            "Opening the local machine context failed", // 80
            "no principal context: ", // 81
            "Looking up the user failed", // 82
            "user lookup failed: ", // 83
            "No", // 84
            "Yes", // 85
            "No: ", // 86
            "Checking the install folder failed", // 87
            "Installed below Program Files: ", // 88
            "*", // 89
            "Reading the FNC client ids failed", // 90
            ", ", // 91
            "storage folders not readable", // 92
            " | errors: ", // 93
            "FNC client ids: ", // 94
            "FncClient.xml", // 95
            "FNC file not found: ", // 96
            "FNC file missing", // 97
            "FNC file too large: ", // 98
            "FNC file too large", // 99
            "<ClientId>", // 100
            "</ClientId>", // 101
            "Client id not terminated in FNC file: ", // 102
            "FNC client id not terminated", // 103
            "No client id in FNC file: ", // 104
            "FNC client id missing", // 105
            "Reading the FNC file failed: ", // 106
            "FNC file not readable: ", // 107
            " in ", // 108
            "SettingsLists", // 109
            "Empty list value for setting ", // 110
            "Setting {SettingsName} = {SettingsValue}", // 113
            "DownloadDriveType", // 114
            "DefaultDownloadFolderInUse", // 115
            "DownloadFolderOnSystemDrive", // 116
            "DownloadDriveTotalSizeGB", // 117
            "DownloadDriveFreeSpaceGB", // 118
            "MaxImplicitDownloadSizeMB", // 119
            "Settings", // 120
            "Monitoring the runtime queue, cycle time in seconds: ", // 121
            "Stopped monitoring the runtime queue", // 122
            "Runtime queue item {Name} = {Value}", // 123
            "Runtime", // 124
            "ImplicitDownloadError", // 125
            "Uploading the profile data, runtime queue items: ", // 126
            ", retry pending: ", // 127
            "Processing the runtime queue failed: {Exception}", // 128
            "The name of a runtime profile value must not be empty", // 129
            "CyclicChecksTotal", // 130
            "CyclicChecksFailed", // 131
            ": ", // 132
            ",", // 133
            "HiddenUpdates", // 134
            "/SoftwareUpdate;component/presentation/messagewindow.xaml", // 137
            "/debug", // 157
            "TakeFirst: no update left in the collection", // 183
            "\n", // 184
            "No single update to show in the popup", // 187
            "8080", // 247
            "-", // 259
            "DownloadLocation", // 280
            "Language", // 281
            "NewCriticalUpdatePeriod", // 282
            "AvailableCriticalUpdatePeriod", // 283
            "NewNormalUpdatePeriod", // 284
            "ImprovementProgram", // 285
            "KeepInstallers", // 286
            "AutomaticDownload", // 287
            "DownloadBigFilesAllowed", // 288
            "ForcedUpdates", // 289
            "ProxyAddress", // 290
            "ProxyPort", // 291
            "ProxyEnabled", // 292
            "ReleaseNotes", // 293
            "UpdateSource", // 294
            "ProxyCredentialsRequired", // 295
            "LastUpdate", // 296
            "ServerUrl", // 297
            "Message001", // 298
            "Message002", // 299
            "Message003", // 300
            "Message004", // 301
            "Message005", // 302
            "Message006", // 303
            "Message007", // 304
            "Message008", // 305
            "RestartRequiredBeforeUpdateMessage", // 306
            "Message010", // 307
            "Message011", // 308
            "Message012", // 309
            "Message013", // 310
            "Message014", // 311
            "Message015", // 312
            "Message016", // 313
            "Message017", // 314
            "Message018", // 315
            "Message019", // 316
            "Message020", // 317
            "Message021", // 318
            "Message022", // 319
            "CancelButtonText", // 320
            "Message024", // 321
            "Message025", // 322
            "Message026", // 323
            "Message027", // 324
            "Message028", // 325
            "Message029", // 326
            "Message030", // 327
            "Message031", // 328
            "Message032", // 329
            "Message033", // 330
            "Message034", // 331
            "Message035", // 332
            "Message036", // 333
            "Message037", // 334
            "NoButtonText", // 335
            "Message039", // 336
            "Message040", // 337
            "Message041", // 338
            "Message042", // 339
            "Message043", // 340
            "UpdateCheckSettingsTitle", // 341
            "KeepInstallerButtonText", // 342
            "Message046", // 343
            "Message047", // 344
            "Message048", // 345
            "Message049", // 346
            "Message050", // 347
            "Message051", // 348
            "Message052", // 349
            "Message053", // 350
            "Message054", // 351
            "Message055", // 352
            "Message056", // 353
            "Message057", // 354
            "ResetButtonText", // 355
            "Message059", // 356
            "Message060", // 357
            "AboutCopyrightHolder", // 358
            "SoftwareUpdateTitle", // 359
            "Message063", // 360
            "Message064", // 361
            "Message065", // 362
            "Message066", // 363
            "Message067", // 364
            "Message068", // 365
            "Message069", // 366
            "Message070", // 367
            "YesButtonText", // 368
            "Message072", // 369
            "LastCheckForUpdatesFormat", // 370
            "TrayMenuCheckForUpdates", // 371
            "Message075", // 372
            "Message076", // 373
            "Message077", // 374
            new string('-', 6467), // free
            "Message078PlaceholderResourceReserved", // 375
            "Message079PlaceholderResourceTextLabelReserved", // 376
            "Message080PlaceholderResourceCaptionContent", // 377
            "Message081PlaceholderResourceCaptionContent", // 378
            "Message082Placeholder", // 379
            "Message083PlaceholderResourceTextLabelCaption", // 380
            "Message084LabelResource", // 381
            "Message085CaptionPlaceholder", // 382
            "Message086PlaceholderTextCaptionContent", // 383
            "Message087PlaceholderResourceReservedTextCaption", // 384
            "Message088PlaceholderResourceTextCaption", // 385
            "Message089PlaceholderResourceReservedLabelCaption", // 386
            "Message090PlaceholderResourceReserved", // 387
            "Message091PlaceholderResourceTextLabelReserved", // 388
            "Message092PlaceholderTextLabelResource", // 389
            "Message093PlaceholderResourceTextCaptionContent", // 390
            "Message094PlaceholderResourceTextReserved", // 391
            "Message095PlaceholderTextCaptionContent", // 392
            "SinglePopupImportantUpdateReadyToInstallHeadingFormat", // 393
            "SinglePopupRegularUpdateReadyToInstallHeadingFormat", // 394
            "Message098PlaceholderResourceLabelReserved", // 395
            "Message099PlaceholderResourceTextCaption", // 396
            "Message100TextLabel", // 397
            "Message101PlaceholderTextLabel", // 398
            "Message102PlaceholderTextLabelResource", // 399
            "Message103TextPlaceholder", // 400
            "Message104TextPlaceholder", // 401
            "Message105PlaceholderTextResource", // 402
            "Message106PlaceholderTextString", // 403
            "Message107LabelResource", // 404
            "AboutSettingsPage", // 405
            "Message109PlaceholderTextResource", // 406
            "Message110PlaceholderResource", // 407
            "Message111PlaceholderLabelResource", // 408
            "Message112PlaceholderLabelResource", // 409
            "Period_TwoWeeks_Short", // 410
            "Message114Resource", // 411
            "Message115Resource", // 412
            "Message116PlaceholderTextCaption", // 413
            "Message117StringPlaceholder", // 414
            "Period_OneDayText", // 415
            "Message119PlaceholderTextLabel", // 416
            "DownloadSettings_CategoryName", // 417
            "Message121PlaceholderTextCaptionContent", // 418
            "Message122PlaceholderCaptionResource", // 419
            "Message123PlaceholderTextResource", // 420
            "Message124CaptionPlaceholder", // 421
            "Message125LabelPlaceholder", // 422
            "Message126PlaceholderTextLabel", // 423
            "Message127LabelPlaceholder", // 424
            "Message128CaptionPlaceholder", // 425
            "Message129TextPlaceholder", // 426
            "Message130PlaceholderTextResource", // 427
            "Message131TextLabel", // 428
            "Message132Resource", // 429
            "ImprovementProgramSettingsName", // 430
            "Message134PlaceholderTextLabelResource", // 431
            "Message135LabelResource", // 432
            "Message136PlaceholderTextLabel", // 433
            "Message137PlaceholderResource", // 434
            "Message138StringPlaceholder", // 435
            "Message139PlaceholderTextString", // 436
            "Message140TextString", // 437
            "ResetAllSettingsChangesLost", // 438
            "Message142PlaceholderResourceCaptionContent", // 439
            "Message143PlaceholderTextCaption", // 440
            "Message144PlaceholderLabelResource", // 441
            "PeriodFourWeeksText", // 442
            "Period_Never_Text", // 443
            "Message147PlaceholderResource", // 444
            "Message148StringPlaceholder", // 445
            "Message149PlaceholderCaptionContent", // 446
            "Message150PlaceholderTextString", // 447
            "Message151TextString", // 448
            "Message152PlaceholderTextString", // 449
            "Message153TextPlaceholder", // 450
            "Message154CaptionContent", // 451
            "Message155CaptionPlaceholder", // 452
            "Message156PlaceholderResource", // 453
            "Message157PlaceholderResource", // 454
            "Message158Placeholder", // 455
            "Message159LabelResource", // 456
            "Message160TextPlaceholder", // 457
            "PeriodTwelveWeeksText", // 458
            "Message162PlaceholderCaptionContent", // 459
            "ResetAllSettingsWarningTitle", // 460
            "ResetAllSettingsWarningDefaultsTextLine", // 461
            "Message165PlaceholderResource", // 462
            "ResetAllSettingsRestartNote", // 463
            "Message167PlaceholderTextString", // 464
            "Message168PlaceholderTextResource", // 465
            "Message169PlaceholderTextResource", // 466
            "Message170PlaceholderResourceTextReserved", // 467
            "LogFolderSettingsCategoryNameText", // 468
            "Message172PlaceholderTextString", // 469
            "Message173TextString", // 470
            "Period_OneWeekText", // 471
            "TrayMenu_Open", // 472
            "TrayTooltipCriticalUpdatesSuffix", // 473
            "TrayTooltipUpdatesReadyToInstallMessage", // 474
            "TrayMenuShowUpdates", // 475
            "TrayTooltipUpdatesSuffix", // 476
            "CancelDownloadConfirmQuestion", // 477
            "CancelDownloadConfirmProgressLostLabel", // 478
            "Message182PlaceholderTextString", // 479
            "Message183PlaceholderResource", // 480
            "DownloadStatus_Running", // 481
            "Message185PlaceholderTextCaption", // 482
            "Message186CaptionContent", // 483
            "Message187CaptionPlaceholder", // 484
            "Message188Placeholder", // 485
            "Message189CaptionContent", // 486
            "Message190LabelResource", // 487
            "Message191LabelPlaceholder", // 488
            "Message192LabelPlaceholder", // 489
            "Message193PlaceholderTextResource", // 490
            "Message194PlaceholderCaptionContent", // 491
            "Message195PlaceholderResource", // 492
            "Message196LabelResource", // 493
            "DownloadPausedMsg", // 494
            "Message198TextResource", // 495
            "Message199TextLabel", // 496
            "Message200LabelPlaceholder", // 497
            "Message201TextResource", // 498
            "Message202CaptionPlaceholder", // 499
            "Message203TextLabel", // 500
            "Message204PlaceholderTextResource", // 501
            "Message205TextLabel", // 502
            "Message206TextLabel", // 503
            "Message207TextLabel", // 504
            "Message208LabelResource", // 505
            "Message209LabelResource", // 506
            "DownloadQueuedText", // 507
            "Message211PlaceholderTextResource", // 508
            "Message212TextPlaceholder", // 509
            "DownloadLimitInvalidMessage", // 510
            "Message214PlaceholderTextString", // 511
            "Message215TextPlaceholder", // 512
            "Message216StringPlaceholder", // 513
            "Message217PlaceholderResource", // 514
            "InstallerMissingDownloadText", // 515
            "InstallerMissingNoticeTitle", // 516
            "KeepInstallerQuestionHeadline", // 517
            "KeepInstallerQuestionContentsFormat", // 518
            "Message222PlaceholderTextLabel", // 519
            "Message223PlaceholderResourceTextReserved", // 520
            "RestartRequiredAfterUpdateMessageWindowExplanationText", // 521
            "Message225PlaceholderCaptionResource", // 522
            "Message226PlaceholderTextLabel", // 523
            new string('-', 124), // 524..525 unused
            "SlideInAnim", // 526
            new string('-', 118), // 527..528 unused
            "/SoftwareUpdate;component/presentation/contentpanel.xaml", // 529
            new string('-', 5), // 529: rest
            new string('-', 748), // 530..548 unused
            "NC", // 549
            "All", // 550
            new string('-', 15), // 551..551 unused
            "AC", // 552
            new string('-', 21), // 553..553 unused
            "NN", // 554
            new string('-', 30), // 555..556 unused
            "+", // 557
            "Reset", // 558
            new string('-', 66), // 559..561 unused
            " - Version ", // 562
            "CurrentProduct", // 563
            "Progress", // 564
            new string('-', 485), // 565..579 unused
            "yyMMdd HH:mm", // 580
            new string('-', 32), // 581..583 unused
            "ProgressBarVisibility", // 584
            "ProgressBarValue", // 585
            "BytesReceived", // 586
            new string('-', 435), // 587..597 unused
            "open", // 598
            new string('-', 69), // 599..600 unused
            "Collection", // 601
            "Deleting the collection folder failed; restarting the program", // 602
            "Showing the proxy settings in main window: ", // 603
            "Check again for updates from main window: ", // 604
            "LastDownloadError", // 605
            "UpdateVisibility", // 606
            "IsChecked", // 607
            "IsEnabled", // 608
            new string('-', 68), // 609..609 unused
            "WaitIconVisibility", // 610
            "IsExpanded", // 611
            "CheckBoxVisibility", // 612
            "DownloadStatus", // 613
            "DownloadSuccessfulVisibility", // 614
            "WebUpdateVisibility", // 615
            "DownloadErrorVisibility", // 616
            "InQueue", // 617
            "ResumeVisibility", // 618
            "PauseVisibility", // 619
            "CancelVisibility", // 620
            new string('-', 834), // 621..643 unused
            "The downloads folder could not be created with full access rights. Please choose another download folder in the settings, or ask your administrator for write access to this folder, then start the download again.", // 644
            new string('-', 855), // 645..661 unused
            "/", // 662
            "CurrentStep", // 663
            "UserInfoVisibility", // 664
            new string('-', 2310), // 665..727 unused
            "Lorem ipsum dolor sit amet, consectetur adipiscing elit, sed do eiusmod tempor incididunt ut labore et dolore magna aliqua. Ut enim ad minim veniam, quis nostrud exercitation ullamco laboris nisi ut aliquip ex ea commodo consequat. Duis aute irure dolor in reprehenderit in voluptate velit esse", // 728
            "UpdateReadyToInstallSingleHeader: the popup manager has no update selected yet", // 729
            "UpdateReadyToInstallSingleUpdateTitle: the popup manager has no chosen update", // 730
            "Popup: show details, main window ", // 731
            "Popup: start download, main window ", // 732
            "Popup: start install, main window ", // 733
            "Popup: cannot start the install, the popup manager has no selected update", // 734
            "IsCheckedForcedUpdate", // 735
            new string('-', 17), // 735: rest
            "IsCheckedAutomaticDownload", // 736
            "AreAutomaticUpdatesAllowed", // 737
            "DownloadBigFilesLimit", // 738
            "IsCheckedDownloadBigFilesAllowed", // 739
            "BehaviorSwitchesEnabled", // 740
            "ErrorBorderVisibility", // 741
            "ErrorText", // 742
            "False", // 743
            "true ", // 744 (4 characters read, then filler)
            "True", // 745
            "True", // 746
            "", // 747
            new string('-', 4), // 747: rest
            new string('-', 41), // 748..749 unused
            "JaldeMex", // 755
            "SoftwareUpdate", // 756
            "Logs", // 757
            "Opening the log file folder ", // 758
            "Opening the log file folder failed", // 759
            "Software Update", // 760
            "https://www.jaldemex.com/softwareupdate", // 761
            "\\EULA_", // 762
            ".txt", // 763
            "No EULA file found for the supported languages", // 764
            "keep", // 779
            "confirm", // 780
            "delete", // 781
            "Unknown keep-installers setting; the installers are kept", // 782
            "Unknown keep-installers option: ", // 783
            "IsCheckedImprovementProgram", // 809
            "https://www.jaldemex.com/privacy", // 810
            "Opening the privacy policy failed", // 811
            "SelectedNewCritical", // 812
            "SelectedAvailableCritical", // 813
            "SelectedNewNormal", // 814
            "CycleTimeStatus"); // 544

        private static string DecodeAndCache(int index, int offset, int length)
        {
            string value = Data.Substring(offset, length);
            Cache[index] = value;
            return value;
        }
        public static string GetString0()
        {
            return Cache[0] ?? DecodeAndCache( 0, 0, 10 );
        }
        public static string GetString1()
        {
            return Cache[1] ?? DecodeAndCache( 1, 10, 14 );
        }
        public static string GetString2()
        {
            return Cache[2] ?? DecodeAndCache( 2, 24, 9 );
        }
        public static string GetString3()
        {
            return Cache[3] ?? DecodeAndCache( 3, 33, 60 );
        }
        public static string GetString4()
        {
            return Cache[4] ?? DecodeAndCache( 4, 93, 60 );
        }
        public static string GetString5()
        {
            return Cache[5] ?? DecodeAndCache( 5, 153, 34 );
        }
        public static string GetString6()
        {
            return Cache[6] ?? DecodeAndCache( 6, 187, 19 );
        }
        public static string GetString7()
        {
            return Cache[7] ?? DecodeAndCache( 7, 206, 18 );
        }
        public static string GetString8()
        {
            return Cache[8] ?? DecodeAndCache( 8, 224, 19 );
        }
        public static string GetString9()
        {
            return Cache[9] ?? DecodeAndCache( 9, 243, 18 );
        }
        public static string GetString10()
        {
            return Cache[10] ?? DecodeAndCache( 10, 261, 44 );
        }
        public static string GetString11()
        {
            return Cache[11] ?? DecodeAndCache( 11, 305, 22 );
        }
        public static string GetString12()
        {
            return Cache[12] ?? DecodeAndCache( 12, 327, 10 );
        }
        public static string GetString13()
        {
            return Cache[13] ?? DecodeAndCache( 13, 337, 44 );
        }
        public static string GetString14()
        {
            return Cache[14] ?? DecodeAndCache( 14, 381, 59 );
        }
        public static string GetString15()
        {
            return Cache[15] ?? DecodeAndCache( 15, 440, 13 );
        }
        public static string GetString16()
        {
            return Cache[16] ?? DecodeAndCache( 16, 453, 4 );
        }
        public static string GetString17()
        {
            return Cache[17] ?? DecodeAndCache( 17, 457, 11 );
        }
        public static string GetString18()
        {
            return Cache[18] ?? DecodeAndCache( 18, 468, 11 );
        }
        public static string GetString19()
        {
            return Cache[19] ?? DecodeAndCache( 19, 479, 12 );
        }
        public static string GetString20()
        {
            return Cache[20] ?? DecodeAndCache( 20, 491, 21 );
        }
        public static string GetString21()
        {
            return Cache[21] ?? DecodeAndCache( 21, 512, 3 );
        }
        public static string GetString22()
        {
            return Cache[22] ?? DecodeAndCache( 22, 515, 4 );
        }
        public static string GetString23()
        {
            return Cache[23] ?? DecodeAndCache( 23, 519, 5 );
        }
        public static string GetString24()
        {
            return Cache[24] ?? DecodeAndCache( 24, 524, 7 );
        }
        public static string GetString25()
        {
            return Cache[25] ?? DecodeAndCache( 25, 531, 3 );
        }
        public static string GetString26()
        {
            return Cache[26] ?? DecodeAndCache( 26, 534, 4 );
        }
        public static string GetString27()
        {
            return Cache[27] ?? DecodeAndCache( 27, 538, 3 );
        }
        public static string GetString28()
        {
            return Cache[28] ?? DecodeAndCache( 28, 541, 5 );
        }
        public static string GetString29()
        {
            return Cache[29] ?? DecodeAndCache( 29, 546, 8 );
        }
        public static string GetString30()
        {
            return Cache[30] ?? DecodeAndCache( 30, 554, 13 );
        }
        public static string GetString31()
        {
            return Cache[31] ?? DecodeAndCache( 31, 567, 9 );
        }
        public static string GetString32()
        {
            return Cache[32] ?? DecodeAndCache( 32, 576, 18 );
        }
        public static string GetString33()
        {
            return Cache[33] ?? DecodeAndCache( 33, 594, 16 );
        }
        public static string GetString34()
        {
            return Cache[34] ?? DecodeAndCache( 34, 610, 22 );
        }
        public static string GetString35()
        {
            return Cache[35] ?? DecodeAndCache( 35, 632, 10 );
        }
        public static string GetString36()
        {
            return Cache[36] ?? DecodeAndCache( 36, 642, 22 );
        }
        public static string GetString37()
        {
            return Cache[37] ?? DecodeAndCache( 37, 664, 7 );
        }
        public static string GetString38()
        {
            return Cache[38] ?? DecodeAndCache( 38, 671, 8 );
        }
        public static string GetString39()
        {
            return Cache[39] ?? DecodeAndCache( 39, 679, 9 );
        }
        public static string GetString40()
        {
            return Cache[40] ?? DecodeAndCache( 40, 688, 7 );
        }
        public static string GetString41()
        {
            return Cache[41] ?? DecodeAndCache( 41, 695, 16 );
        }
        public static string GetString42()
        {
            return Cache[42] ?? DecodeAndCache( 42, 711, 16 );
        }
        public static string GetString43()
        {
            return Cache[43] ?? DecodeAndCache( 43, 727, 7 );
        }
        public static string GetString44()
        {
            return Cache[44] ?? DecodeAndCache( 44, 734, 11 );
        }
        public static string GetString45()
        {
            return Cache[45] ?? DecodeAndCache( 45, 745, 19 );
        }
        public static string GetString46()
        {
            return Cache[46] ?? DecodeAndCache( 46, 764, 23 );
        }
        public static string GetString47()
        {
            return Cache[47] ?? DecodeAndCache( 47, 787, 12 );
        }
        public static string GetString48()
        {
            return Cache[48] ?? DecodeAndCache( 48, 799, 14 );
        }
        public static string GetString49()
        {
            return Cache[49] ?? DecodeAndCache( 49, 813, 57 );
        }
        public static string GetString50()
        {
            return Cache[50] ?? DecodeAndCache( 50, 870, 5 );
        }
        public static string GetString51()
        {
            return Cache[51] ?? DecodeAndCache( 51, 875, 1 );
        }
        public static string GetString52()
        {
            return Cache[52] ?? DecodeAndCache( 52, 876, 29 );
        }
        public static string GetString53()
        {
            return Cache[53] ?? DecodeAndCache( 53, 905, 7 );
        }
        public static string GetString54()
        {
            return Cache[54] ?? DecodeAndCache( 54, 912, 33 );
        }
        public static string GetString55()
        {
            return Cache[55] ?? DecodeAndCache( 55, 945, 52 );
        }
        public static string GetString56()
        {
            return Cache[56] ?? DecodeAndCache( 56, 997, 26 );
        }
        public static string GetString57()
        {
            return Cache[57] ?? DecodeAndCache( 57, 1023, 11 );
        }
        public static string GetString58()
        {
            return Cache[58] ?? DecodeAndCache( 58, 1034, 36 );
        }
        public static string GetString59()
        {
            return Cache[59] ?? DecodeAndCache( 59, 1070, 7 );
        }
        public static string GetString60()
        {
            return Cache[60] ?? DecodeAndCache( 60, 1077, 23 );
        }
        public static string GetString61()
        {
            return Cache[61] ?? DecodeAndCache( 61, 1100, 4 );
        }
        public static string GetString62()
        {
            return Cache[62] ?? DecodeAndCache( 62, 1104, 1 );
        }
        public static string GetString63()
        {
            return Cache[63] ?? DecodeAndCache( 63, 1105, 6 );
        }
        public static string GetString64()
        {
            return Cache[64] ?? DecodeAndCache( 64, 1111, 2 );
        }
        public static string GetString65()
        {
            return Cache[65] ?? DecodeAndCache( 65, 1113, 5 );
        }
        public static string GetString66()
        {
            return Cache[66] ?? DecodeAndCache( 66, 1118, 14 );
        }
        public static string GetString67()
        {
            return Cache[67] ?? DecodeAndCache( 67, 1132, 21 );
        }
        public static string GetString68()
        {
            return Cache[68] ?? DecodeAndCache( 68, 1153, 1 );
        }
        public static string GetString69()
        {
            return Cache[69] ?? DecodeAndCache( 69, 1154, 3 );
        }
        public static string GetString70()
        {
            return Cache[70] ?? DecodeAndCache( 70, 1157, 11 );
        }
        public static string GetString71()
        {
            return Cache[71] ?? DecodeAndCache( 71, 1168, 43 );
        }
        public static string GetString72()
        {
            return Cache[72] ?? DecodeAndCache( 72, 1211, 35 );
        }
        public static string GetString73()
        {
            return Cache[73] ?? DecodeAndCache( 73, 1246, 23 );
        }
        public static string GetString74()
        {
            return Cache[74] ?? DecodeAndCache( 74, 1269, 23 );
        }
        public static string GetString75()
        {
            return Cache[75] ?? DecodeAndCache( 75, 1292, 14 );
        }
        public static string GetString76()
        {
            return Cache[76] ?? DecodeAndCache( 76, 1306, 39 );
        }
        public static string GetString77()
        {
            return Cache[77] ?? DecodeAndCache( 77, 1345, 31 );
        }
        public static string GetString78()
        {
            return Cache[78] ?? DecodeAndCache( 78, 1376, 26 );
        }
        public static string GetString79()
        {
            return Cache[79] ?? DecodeAndCache( 79, 1402, 40 );
        }
        public static string GetString80()
        {
            return Cache[80] ?? DecodeAndCache( 80, 1442, 40 );
        }
        public static string GetString81()
        {
            return Cache[81] ?? DecodeAndCache( 81, 1482, 22 );
        }
        public static string GetString82()
        {
            return Cache[82] ?? DecodeAndCache( 82, 1504, 26 );
        }
        public static string GetString83()
        {
            return Cache[83] ?? DecodeAndCache( 83, 1530, 20 );
        }
        public static string GetString84()
        {
            return Cache[84] ?? DecodeAndCache( 84, 1550, 2 );
        }
        public static string GetString85()
        {
            return Cache[85] ?? DecodeAndCache( 85, 1552, 3 );
        }
        public static string GetString86()
        {
            return Cache[86] ?? DecodeAndCache( 86, 1555, 4 );
        }
        public static string GetString87()
        {
            return Cache[87] ?? DecodeAndCache( 87, 1559, 34 );
        }
        public static string GetString88()
        {
            return Cache[88] ?? DecodeAndCache( 88, 1593, 31 );
        }
        public static string GetString89()
        {
            return Cache[89] ?? DecodeAndCache( 89, 1624, 1 );
        }
        public static string GetString90()
        {
            return Cache[90] ?? DecodeAndCache( 90, 1625, 33 );
        }
        public static string GetString91()
        {
            return Cache[91] ?? DecodeAndCache( 91, 1658, 2 );
        }
        public static string GetString92()
        {
            return Cache[92] ?? DecodeAndCache( 92, 1660, 28 );
        }
        public static string GetString93()
        {
            return Cache[93] ?? DecodeAndCache( 93, 1688, 11 );
        }
        public static string GetString94()
        {
            return Cache[94] ?? DecodeAndCache( 94, 1699, 16 );
        }
        public static string GetString95()
        {
            return Cache[95] ?? DecodeAndCache( 95, 1715, 13 );
        }
        public static string GetString96()
        {
            return Cache[96] ?? DecodeAndCache( 96, 1728, 20 );
        }
        public static string GetString97()
        {
            return Cache[97] ?? DecodeAndCache( 97, 1748, 16 );
        }
        public static string GetString98()
        {
            return Cache[98] ?? DecodeAndCache( 98, 1764, 20 );
        }
        public static string GetString99()
        {
            return Cache[99] ?? DecodeAndCache( 99, 1784, 18 );
        }
        public static string GetString100()
        {
            return Cache[100] ?? DecodeAndCache( 100, 1802, 10 );
        }
        public static string GetString101()
        {
            return Cache[101] ?? DecodeAndCache( 101, 1812, 11 );
        }
        public static string GetString102()
        {
            return Cache[102] ?? DecodeAndCache( 102, 1823, 38 );
        }
        public static string GetString103()
        {
            return Cache[103] ?? DecodeAndCache( 103, 1861, 28 );
        }
        public static string GetString104()
        {
            return Cache[104] ?? DecodeAndCache( 104, 1889, 26 );
        }
        public static string GetString105()
        {
            return Cache[105] ?? DecodeAndCache( 105, 1915, 21 );
        }
        public static string GetString106()
        {
            return Cache[106] ?? DecodeAndCache( 106, 1936, 29 );
        }
        public static string GetString107()
        {
            return Cache[107] ?? DecodeAndCache( 107, 1965, 23 );
        }
        public static string GetString108()
        {
            return Cache[108] ?? DecodeAndCache( 108, 1988, 4 );
        }
        public static string GetString109()
        {
            return Cache[109] ?? DecodeAndCache( 109, 1992, 13 );
        }
        public static string GetString110()
        {
            return Cache[110] ?? DecodeAndCache( 110, 2005, 29 );
        }
        public static string GetString113()
        {
            return Cache[113] ?? DecodeAndCache( 113, 2034, 40 );
        }
        public static string GetString114()
        {
            return Cache[114] ?? DecodeAndCache( 114, 2074, 17 );
        }
        public static string GetString115()
        {
            return Cache[115] ?? DecodeAndCache( 115, 2091, 26 );
        }
        public static string GetString116()
        {
            return Cache[116] ?? DecodeAndCache( 116, 2117, 27 );
        }
        public static string GetString117()
        {
            return Cache[117] ?? DecodeAndCache( 117, 2144, 24 );
        }
        public static string GetString118()
        {
            return Cache[118] ?? DecodeAndCache( 118, 2168, 24 );
        }
        public static string GetString119()
        {
            return Cache[119] ?? DecodeAndCache( 119, 2192, 25 );
        }
        public static string GetString120()
        {
            return Cache[120] ?? DecodeAndCache( 120, 2217, 8 );
        }
        public static string GetString121()
        {
            return Cache[121] ?? DecodeAndCache( 121, 2225, 53 );
        }
        public static string GetString122()
        {
            return Cache[122] ?? DecodeAndCache( 122, 2278, 36 );
        }
        public static string GetString123()
        {
            return Cache[123] ?? DecodeAndCache( 123, 2314, 35 );
        }
        public static string GetString124()
        {
            return Cache[124] ?? DecodeAndCache( 124, 2349, 7 );
        }
        public static string GetString125()
        {
            return Cache[125] ?? DecodeAndCache( 125, 2356, 21 );
        }
        public static string GetString126()
        {
            return Cache[126] ?? DecodeAndCache( 126, 2377, 49 );
        }
        public static string GetString127()
        {
            return Cache[127] ?? DecodeAndCache( 127, 2426, 17 );
        }
        public static string GetString128()
        {
            return Cache[128] ?? DecodeAndCache( 128, 2443, 48 );
        }
        public static string GetString129()
        {
            return Cache[129] ?? DecodeAndCache( 129, 2491, 53 );
        }
        public static string GetString130()
        {
            return Cache[130] ?? DecodeAndCache( 130, 2544, 17 );
        }
        public static string GetString131()
        {
            return Cache[131] ?? DecodeAndCache( 131, 2561, 18 );
        }
        public static string GetString132()
        {
            return Cache[132] ?? DecodeAndCache( 132, 2579, 2 );
        }
        public static string GetString133()
        {
            return Cache[133] ?? DecodeAndCache( 133, 2581, 1 );
        }
        public static string GetString134()
        {
            return Cache[134] ?? DecodeAndCache( 134, 2582, 13 );
        }
        public static string GetString137()
        {
            return Cache[137] ?? DecodeAndCache( 137, 2595, 57 );
        }
        public static string GetString157()
        {
            return Cache[157] ?? DecodeAndCache( 157, 2652, 6 );
        }
        public static string GetString183()
        {
            return Cache[183] ?? DecodeAndCache( 183, 2658, 43 );
        }
        public static string GetString184()
        {
            return Cache[184] ?? DecodeAndCache( 184, 2701, 1 );
        }
        public static string GetString187()
        {
            return Cache[187] ?? DecodeAndCache( 187, 2702, 37 );
        }
        public static string GetString247()
        {
            return Cache[247] ?? DecodeAndCache( 247, 2739, 4 );
        }
        public static string GetString259()
        {
            return Cache[259] ?? DecodeAndCache( 259, 2743, 1 );
        }
        public static string GetString280()
        {
            return Cache[280] ?? DecodeAndCache( 280, 2744, 16 );
        }
        public static string GetString281()
        {
            return Cache[281] ?? DecodeAndCache( 281, 2760, 8 );
        }
        public static string GetString282()
        {
            return Cache[282] ?? DecodeAndCache( 282, 2768, 23 );
        }
        public static string GetString283()
        {
            return Cache[283] ?? DecodeAndCache( 283, 2791, 29 );
        }
        public static string GetString284()
        {
            return Cache[284] ?? DecodeAndCache( 284, 2820, 21 );
        }
        public static string GetString285()
        {
            return Cache[285] ?? DecodeAndCache( 285, 2841, 18 );
        }
        public static string GetString286()
        {
            return Cache[286] ?? DecodeAndCache( 286, 2859, 14 );
        }
        public static string GetString287()
        {
            return Cache[287] ?? DecodeAndCache( 287, 2873, 17 );
        }
        public static string GetString288()
        {
            return Cache[288] ?? DecodeAndCache( 288, 2890, 23 );
        }
        public static string GetString289()
        {
            return Cache[289] ?? DecodeAndCache( 289, 2913, 13 );
        }
        public static string GetString290()
        {
            return Cache[290] ?? DecodeAndCache( 290, 2926, 12 );
        }
        public static string GetString291()
        {
            return Cache[291] ?? DecodeAndCache( 291, 2938, 9 );
        }
        public static string GetString292()
        {
            return Cache[292] ?? DecodeAndCache( 292, 2947, 12 );
        }
        public static string GetString293()
        {
            return Cache[293] ?? DecodeAndCache( 293, 2959, 12 );
        }
        public static string GetString294()
        {
            return Cache[294] ?? DecodeAndCache( 294, 2971, 12 );
        }
        public static string GetString295()
        {
            return Cache[295] ?? DecodeAndCache( 295, 2983, 24 );
        }
        public static string GetString296()
        {
            return Cache[296] ?? DecodeAndCache( 296, 3007, 10 );
        }
        public static string GetString297()
        {
            return Cache[297] ?? DecodeAndCache( 297, 3017, 9 );
        }
        public static string GetString298()
        {
            return Cache[298] ?? DecodeAndCache( 298, 3026, 10 );
        }
        public static string GetString299()
        {
            return Cache[299] ?? DecodeAndCache( 299, 3036, 10 );
        }
        public static string GetString300()
        {
            return Cache[300] ?? DecodeAndCache( 300, 3046, 10 );
        }
        public static string GetString301()
        {
            return Cache[301] ?? DecodeAndCache( 301, 3056, 10 );
        }
        public static string GetString302()
        {
            return Cache[302] ?? DecodeAndCache( 302, 3066, 10 );
        }
        public static string GetString303()
        {
            return Cache[303] ?? DecodeAndCache( 303, 3076, 10 );
        }
        public static string GetString304()
        {
            return Cache[304] ?? DecodeAndCache( 304, 3086, 10 );
        }
        public static string GetString305()
        {
            return Cache[305] ?? DecodeAndCache( 305, 3096, 10 );
        }
        public static string GetString306()
        {
            return Cache[306] ?? DecodeAndCache( 306, 3106, 34 );
        }
        public static string GetString307()
        {
            return Cache[307] ?? DecodeAndCache( 307, 3140, 10 );
        }
        public static string GetString308()
        {
            return Cache[308] ?? DecodeAndCache( 308, 3150, 10 );
        }
        public static string GetString309()
        {
            return Cache[309] ?? DecodeAndCache( 309, 3160, 10 );
        }
        public static string GetString310()
        {
            return Cache[310] ?? DecodeAndCache( 310, 3170, 10 );
        }
        public static string GetString311()
        {
            return Cache[311] ?? DecodeAndCache( 311, 3180, 10 );
        }
        public static string GetString312()
        {
            return Cache[312] ?? DecodeAndCache( 312, 3190, 10 );
        }
        public static string GetString313()
        {
            return Cache[313] ?? DecodeAndCache( 313, 3200, 10 );
        }
        public static string GetString314()
        {
            return Cache[314] ?? DecodeAndCache( 314, 3210, 10 );
        }
        public static string GetString315()
        {
            return Cache[315] ?? DecodeAndCache( 315, 3220, 10 );
        }
        public static string GetString316()
        {
            return Cache[316] ?? DecodeAndCache( 316, 3230, 10 );
        }
        public static string GetString317()
        {
            return Cache[317] ?? DecodeAndCache( 317, 3240, 10 );
        }
        public static string GetString318()
        {
            return Cache[318] ?? DecodeAndCache( 318, 3250, 10 );
        }
        public static string GetString319()
        {
            return Cache[319] ?? DecodeAndCache( 319, 3260, 10 );
        }
        public static string GetString320()
        {
            return Cache[320] ?? DecodeAndCache( 320, 3270, 16 );
        }
        public static string GetString321()
        {
            return Cache[321] ?? DecodeAndCache( 321, 3286, 10 );
        }
        public static string GetString322()
        {
            return Cache[322] ?? DecodeAndCache( 322, 3296, 10 );
        }
        public static string GetString323()
        {
            return Cache[323] ?? DecodeAndCache( 323, 3306, 10 );
        }
        public static string GetString324()
        {
            return Cache[324] ?? DecodeAndCache( 324, 3316, 10 );
        }
        public static string GetString325()
        {
            return Cache[325] ?? DecodeAndCache( 325, 3326, 10 );
        }
        public static string GetString326()
        {
            return Cache[326] ?? DecodeAndCache( 326, 3336, 10 );
        }
        public static string GetString327()
        {
            return Cache[327] ?? DecodeAndCache( 327, 3346, 10 );
        }
        public static string GetString328()
        {
            return Cache[328] ?? DecodeAndCache( 328, 3356, 10 );
        }
        public static string GetString329()
        {
            return Cache[329] ?? DecodeAndCache( 329, 3366, 10 );
        }
        public static string GetString330()
        {
            return Cache[330] ?? DecodeAndCache( 330, 3376, 10 );
        }
        public static string GetString331()
        {
            return Cache[331] ?? DecodeAndCache( 331, 3386, 10 );
        }
        public static string GetString332()
        {
            return Cache[332] ?? DecodeAndCache( 332, 3396, 10 );
        }
        public static string GetString333()
        {
            return Cache[333] ?? DecodeAndCache( 333, 3406, 10 );
        }
        public static string GetString334()
        {
            return Cache[334] ?? DecodeAndCache( 334, 3416, 10 );
        }
        public static string GetString335()
        {
            return Cache[335] ?? DecodeAndCache( 335, 3426, 12 );
        }
        public static string GetString336()
        {
            return Cache[336] ?? DecodeAndCache( 336, 3438, 10 );
        }
        public static string GetString337()
        {
            return Cache[337] ?? DecodeAndCache( 337, 3448, 10 );
        }
        public static string GetString338()
        {
            return Cache[338] ?? DecodeAndCache( 338, 3458, 10 );
        }
        public static string GetString339()
        {
            return Cache[339] ?? DecodeAndCache( 339, 3468, 10 );
        }
        public static string GetString340()
        {
            return Cache[340] ?? DecodeAndCache( 340, 3478, 10 );
        }
        public static string GetString341()
        {
            return Cache[341] ?? DecodeAndCache( 341, 3488, 24 );
        }
        public static string GetString342()
        {
            return Cache[342] ?? DecodeAndCache( 342, 3512, 23 );
        }
        public static string GetString343()
        {
            return Cache[343] ?? DecodeAndCache( 343, 3535, 10 );
        }
        public static string GetString344()
        {
            return Cache[344] ?? DecodeAndCache( 344, 3545, 10 );
        }
        public static string GetString345()
        {
            return Cache[345] ?? DecodeAndCache( 345, 3555, 10 );
        }
        public static string GetString346()
        {
            return Cache[346] ?? DecodeAndCache( 346, 3565, 10 );
        }
        public static string GetString347()
        {
            return Cache[347] ?? DecodeAndCache( 347, 3575, 10 );
        }
        public static string GetString348()
        {
            return Cache[348] ?? DecodeAndCache( 348, 3585, 10 );
        }
        public static string GetString349()
        {
            return Cache[349] ?? DecodeAndCache( 349, 3595, 10 );
        }
        public static string GetString350()
        {
            return Cache[350] ?? DecodeAndCache( 350, 3605, 10 );
        }
        public static string GetString351()
        {
            return Cache[351] ?? DecodeAndCache( 351, 3615, 10 );
        }
        public static string GetString352()
        {
            return Cache[352] ?? DecodeAndCache( 352, 3625, 10 );
        }
        public static string GetString353()
        {
            return Cache[353] ?? DecodeAndCache( 353, 3635, 10 );
        }
        public static string GetString354()
        {
            return Cache[354] ?? DecodeAndCache( 354, 3645, 10 );
        }
        public static string GetString355()
        {
            return Cache[355] ?? DecodeAndCache( 355, 3655, 15 );
        }
        public static string GetString356()
        {
            return Cache[356] ?? DecodeAndCache( 356, 3670, 10 );
        }
        public static string GetString357()
        {
            return Cache[357] ?? DecodeAndCache( 357, 3680, 10 );
        }
        public static string GetString358()
        {
            return Cache[358] ?? DecodeAndCache( 358, 3690, 20 );
        }
        public static string GetString359()
        {
            return Cache[359] ?? DecodeAndCache( 359, 3710, 19 );
        }
        public static string GetString360()
        {
            return Cache[360] ?? DecodeAndCache( 360, 3729, 10 );
        }
        public static string GetString361()
        {
            return Cache[361] ?? DecodeAndCache( 361, 3739, 10 );
        }
        public static string GetString362()
        {
            return Cache[362] ?? DecodeAndCache( 362, 3749, 10 );
        }
        public static string GetString363()
        {
            return Cache[363] ?? DecodeAndCache( 363, 3759, 10 );
        }
        public static string GetString364()
        {
            return Cache[364] ?? DecodeAndCache( 364, 3769, 10 );
        }
        public static string GetString365()
        {
            return Cache[365] ?? DecodeAndCache( 365, 3779, 10 );
        }
        public static string GetString366()
        {
            return Cache[366] ?? DecodeAndCache( 366, 3789, 10 );
        }
        public static string GetString367()
        {
            return Cache[367] ?? DecodeAndCache( 367, 3799, 10 );
        }
        public static string GetString368()
        {
            return Cache[368] ?? DecodeAndCache( 368, 3809, 13 );
        }
        public static string GetString369()
        {
            return Cache[369] ?? DecodeAndCache( 369, 3822, 10 );
        }
        public static string GetString370()
        {
            return Cache[370] ?? DecodeAndCache( 370, 3832, 25 );
        }
        public static string GetString371()
        {
            return Cache[371] ?? DecodeAndCache( 371, 3857, 23 );
        }
        public static string GetString372()
        {
            return Cache[372] ?? DecodeAndCache( 372, 3880, 10 );
        }
        public static string GetString373()
        {
            return Cache[373] ?? DecodeAndCache( 373, 3890, 10 );
        }
        public static string GetString374()
        {
            return Cache[374] ?? DecodeAndCache( 374, 3900, 10 );
        }
        public static string GetString755()
        {
            return Cache[755] ?? DecodeAndCache( 755, 22698, 8 );
        }
        public static string GetString756()
        {
            return Cache[756] ?? DecodeAndCache( 756, 22706, 14 );
        }
        public static string GetString757()
        {
            return Cache[757] ?? DecodeAndCache( 757, 22720, 4 );
        }
        public static string GetString758()
        {
            return Cache[758] ?? DecodeAndCache( 758, 22724, 28 );
        }
        public static string GetString759()
        {
            return Cache[759] ?? DecodeAndCache( 759, 22752, 34 );
        }
        public static string GetString760()
        {
            return Cache[760] ?? DecodeAndCache( 760, 22786, 15 );
        }
        public static string GetString761()
        {
            return Cache[761] ?? DecodeAndCache( 761, 22801, 39 );
        }
        public static string GetString762()
        {
            return Cache[762] ?? DecodeAndCache( 762, 22840, 6 );
        }
        public static string GetString763()
        {
            return Cache[763] ?? DecodeAndCache( 763, 22846, 4 );
        }
        public static string GetString764()
        {
            return Cache[764] ?? DecodeAndCache( 764, 22850, 46 );
        }
        public static string GetString779()
        {
            return Cache[779] ?? DecodeAndCache( 779, 22896, 4 );
        }
        public static string GetString780()
        {
            return Cache[780] ?? DecodeAndCache( 780, 22900, 7 );
        }
        public static string GetString781()
        {
            return Cache[781] ?? DecodeAndCache( 781, 22907, 6 );
        }
        public static string GetString782()
        {
            return Cache[782] ?? DecodeAndCache( 782, 22913, 56 );
        }
        public static string GetString783()
        {
            return Cache[783] ?? DecodeAndCache( 783, 22969, 32 );
        }
        public static string GetString809()
        {
            return Cache[809] ?? DecodeAndCache( 809, 23001, 27 );
        }
        public static string GetString810()
        {
            return Cache[810] ?? DecodeAndCache( 810, 23028, 32 );
        }
        public static string GetString811()
        {
            return Cache[811] ?? DecodeAndCache( 811, 23060, 33 );
        }
        public static string GetString812()
        {
            return Cache[812] ?? DecodeAndCache( 812, 23093, 19 );
        }
        public static string GetString813()
        {
            return Cache[813] ?? DecodeAndCache( 813, 23112, 25 );
        }
        public static string GetString814()
        {
            return Cache[814] ?? DecodeAndCache( 814, 23137, 17 );
        }
    }
}
