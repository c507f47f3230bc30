// BlockableEventSystem is the name most screens use for NWEventSystem, the event system whose input
// blockers they request: one class under both names.
global using BlockableEventSystem = NWEventSystem;
