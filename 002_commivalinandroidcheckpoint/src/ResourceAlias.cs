// The com.mivalin.android.core files say Resource and mean this app's designer.
global using Resource = com.mivalin.android.checkpoint.Resource;
