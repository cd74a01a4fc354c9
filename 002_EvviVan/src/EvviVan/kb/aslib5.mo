package ASLIB
end ASLIB;
