// AudioManager is the name most screens use for NWAudioManager: one class under both names.
global using AudioManager = NWAudioManager;
